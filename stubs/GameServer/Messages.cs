// Stand-in for the game's servers: message names, PBMessage classes by name, bodies from JSON.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace GameServer
{
    /// <summary>
    /// Message ids by GameMessage name, PBMessage classes by name, and bodies built from JSON
    /// (nested objects and lists for nested messages and repeated fields) or printed as JSON.
    /// </summary>
    public static class Messages
    {
        private static readonly Type s_GameMessage = FindGameMessage();
        private static readonly Dictionary<string, Type> s_Classes = FindClasses();
        private static readonly PBMessageSerializer s_Serializer = new PBMessageSerializer();

        private static readonly JsonSerializerOptions s_ReadOptions = new JsonSerializerOptions
        {
            IncludeFields = true,
            PreferredObjectCreationHandling = JsonObjectCreationHandling.Populate,
            UnmappedMemberHandling = JsonUnmappedMemberHandling.Disallow,
            Converters = { new JsonStringEnumConverter() },
        };

        private static readonly JsonSerializerOptions s_PrintOptions = new JsonSerializerOptions
        {
            IncludeFields = true,
            Converters = { new JsonStringEnumConverter() },
        };

        /// <summary>
        /// The enum GameMessage, from this program (the game's file, linked) or from PBMessage.
        /// </summary>
        private static Type FindGameMessage()
        {
            foreach (System.Reflection.Assembly assembly in new[] { typeof(Messages).Assembly, typeof(PBMessageSerializer).Assembly })
            {
                Type type = assembly.GetTypes().FirstOrDefault(t => t.IsEnum && t.Name == "GameMessage");
                if (type != null)
                {
                    return type;
                }
            }
            return null;
        }

        private static Dictionary<string, Type> FindClasses()
        {
            Dictionary<string, Type> classes = new Dictionary<string, Type>();
            foreach (Type type in typeof(PBMessageSerializer).Assembly.GetTypes())
            {
                if (!type.IsClass || type.IsAbstract || type == typeof(PBMessageSerializer))
                {
                    continue;
                }
                classes[type.FullName.Replace('+', '.')] = type;
                // The short name is taken by the first class of that name, PBMessage namespace first.
                if (!classes.ContainsKey(type.Name) || type.Namespace == "PBMessage")
                {
                    classes[type.Name] = type;
                }
            }
            return classes;
        }

        /// <summary>
        /// A message id from a GameMessage name or a number.
        /// </summary>
        public static int ParseId(string text)
        {
            int id;
            if (int.TryParse(text, out id))
            {
                return id;
            }
            if (s_GameMessage != null && Enum.IsDefined(s_GameMessage, text))
            {
                return Convert.ToInt32(Enum.Parse(s_GameMessage, text));
            }
            throw new FormatException("unknown message '" + text + "'");
        }

        /// <summary>
        /// The GameMessage name of an id, or the number when it has none.
        /// </summary>
        public static string Name(int id)
        {
            if (s_GameMessage != null)
            {
                string name = Enum.GetName(s_GameMessage, Enum.ToObject(s_GameMessage, id));
                if (name != null)
                {
                    return name;
                }
            }
            return id.ToString();
        }

        /// <summary>
        /// A PBMessage class by its name (short or with namespace); null for "-" (empty body).
        /// </summary>
        public static Type FindClass(string name)
        {
            if (name == "-")
            {
                return null;
            }
            Type type;
            if (s_Classes.TryGetValue(name, out type))
            {
                return type;
            }
            throw new FormatException("unknown message class '" + name + "'");
        }

        /// <summary>
        /// A new instance of the class filled from the JSON fields, serialized with PBMessageSerializer.
        /// An empty body when the class is null.
        /// </summary>
        public static byte[] Build(Type type, string json)
        {
            if (type == null)
            {
                return new byte[0];
            }
            object message = JsonSerializer.Deserialize(string.IsNullOrWhiteSpace(json) ? "{}" : json, type, s_ReadOptions);
            using (MemoryStream stream = new MemoryStream())
            {
                s_Serializer.Serialize(stream, message);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// The body decoded as the class and printed as JSON; its size when the class is unknown.
        /// </summary>
        public static string Describe(Type type, byte[] body)
        {
            if (type == null)
            {
                return body.Length == 0 ? "(empty)" : "(" + body.Length + " bytes)";
            }
            try
            {
                using (MemoryStream stream = new MemoryStream(body))
                {
                    object message = s_Serializer.Deserialize(stream, null, type);
                    return type.Name + " " + JsonSerializer.Serialize(message, type, s_PrintOptions);
                }
            }
            catch (Exception e)
            {
                return type.Name + " undecodable (" + body.Length + " bytes): " + e.Message;
            }
        }
    }
}

// Stand-in for the game's servers: the rules file that says what to answer.
using System;
using System.Collections.Generic;
using System.IO;

namespace GameServer
{
    /// <summary>
    /// One message to send: id, class (null for an empty body) and the serialized body.
    /// </summary>
    public class Reply
    {
        public int Id;
        public Type Class;
        public byte[] Body;

        /// <summary>
        /// Parses "&lt;message name or id&gt; [&lt;class&gt; | -] [&lt;JSON fields&gt;]" and builds the body.
        /// </summary>
        public static Reply Parse(string text)
        {
            string json;
            string[] words = Rules.Split(text, out json);
            if (words.Length < 1 || words.Length > 2)
            {
                throw new FormatException("expected <message> [<class>] [<JSON>]");
            }
            Reply reply = new Reply();
            reply.Id = Messages.ParseId(words[0]);
            reply.Class = words.Length > 1 ? Messages.FindClass(words[1]) : null;
            if (reply.Class == null && json.Length > 0)
            {
                throw new FormatException("fields given without a class");
            }
            reply.Body = Messages.Build(reply.Class, json);
            return reply;
        }
    }

    /// <summary>
    /// The rules, one a line; '#' starts a comment:
    ///   listen &lt;port&gt;
    ///       also listen on this port (the logic server's port that a reply names).
    ///   on &lt;request&gt; [&lt;request class&gt;] [reply &lt;message&gt; [&lt;class&gt; | -] [&lt;JSON fields&gt;]]
    ///       decode the request by its class when printing it, and answer it with the message.
    ///       Several lines for one request send their replies in file order.
    /// Messages are GameMessage names or numbers; classes are PBMessage class names.
    /// </summary>
    public class Rules
    {
        public readonly List<int> ListenPorts = new List<int>();
        private readonly Dictionary<int, List<Reply>> m_replies = new Dictionary<int, List<Reply>>();
        private readonly Dictionary<int, Type> m_requestClasses = new Dictionary<int, Type>();

        /// <summary>
        /// The text of a rules file, or of every *.rules file of a folder (by name) as one text.
        /// </summary>
        public static string ReadText(string fileOrFolder)
        {
            if (!Directory.Exists(fileOrFolder))
            {
                return File.ReadAllText(fileOrFolder);
            }
            string[] files = Directory.GetFiles(fileOrFolder, "*.rules");
            Array.Sort(files, StringComparer.Ordinal);
            List<string> texts = new List<string>();
            foreach (string file in files)
            {
                texts.Add(File.ReadAllText(file));
            }
            return string.Join("\n", texts);
        }

        public static Rules Parse(string text)
        {
            Rules rules = new Rules();
            string[] lines = (text ?? "").Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                int hash = line.IndexOf('#');
                if (hash >= 0)
                {
                    line = line.Substring(0, hash);
                }
                line = line.Trim();
                if (line.Length == 0)
                {
                    continue;
                }
                try
                {
                    rules.ParseLine(line);
                }
                catch (Exception e)
                {
                    throw new FormatException("rules line " + (i + 1) + ": " + e.Message, e);
                }
            }
            return rules;
        }

        private void ParseLine(string line)
        {
            string json;
            string[] words = Split(line, out json);
            if (words[0] == "listen" && words.Length == 2 && json.Length == 0)
            {
                ListenPorts.Add(int.Parse(words[1]));
                return;
            }
            if (words[0] != "on" || words.Length < 2)
            {
                throw new FormatException("expected 'listen <port>' or 'on <request> [<class>] [reply ...]'");
            }
            int request = Messages.ParseId(words[1]);
            int replyAt = Array.IndexOf(words, "reply");
            int classWords = (replyAt < 0 ? words.Length : replyAt) - 2;
            if (classWords > 1 || (replyAt < 0 && json.Length > 0))
            {
                throw new FormatException("expected 'on <request> [<class>] [reply ...]'");
            }
            if (classWords == 1 && !m_requestClasses.ContainsKey(request))
            {
                m_requestClasses[request] = Messages.FindClass(words[2]);
            }
            if (replyAt < 0)
            {
                return;
            }
            string rest = string.Join(" ", words, replyAt + 1, words.Length - replyAt - 1) + " " + json;
            List<Reply> replies;
            if (!m_replies.TryGetValue(request, out replies))
            {
                replies = new List<Reply>();
                m_replies.Add(request, replies);
            }
            replies.Add(Reply.Parse(rest));
        }

        public List<Reply> RepliesTo(int request)
        {
            List<Reply> replies;
            return m_replies.TryGetValue(request, out replies) ? replies : new List<Reply>();
        }

        public Type RequestClass(int request)
        {
            Type type;
            m_requestClasses.TryGetValue(request, out type);
            return type;
        }

        /// <summary>
        /// The words before the first '{' or '[' and, in json, the rest of the line from there.
        /// </summary>
        public static string[] Split(string line, out string json)
        {
            int start = line.IndexOfAny(new[] { '{', '[' });
            string head = start < 0 ? line : line.Substring(0, start);
            json = start < 0 ? "" : line.Substring(start).Trim();
            return head.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}

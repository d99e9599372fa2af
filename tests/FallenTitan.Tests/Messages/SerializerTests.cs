using System.IO;
using PBMessage;
using ProtoBuf;
using Xunit;

namespace FallenTitan.Tests.Messages
{
    // The client writes and reads message bodies with the precompiled PBMessageSerializer (FTServerTimer.cs:176).
    public class SerializerTests
    {
        static byte[] Write(object msg)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                new PBMessageSerializer().Serialize(ms, msg);
                return ms.ToArray();
            }
        }

        static T Read<T>(byte[] body)
        {
            using (MemoryStream ms = new MemoryStream(body))
            {
                return (T)new PBMessageSerializer().Deserialize(ms, null, typeof(T));
            }
        }

        [Fact]
        public void ServerListWithNestedRepeatedAreasReadsBackEqual()
        {
            SD_AreaList list = new SD_AreaList { m_Count = 2 };
            list.m_Area.Add(new SD_Area { m_id = 1, m_AreaName = "North", state = 2, flag = 1 });
            list.m_Area.Add(new SD_Area { m_id = 7, m_AreaName = "South" });

            SD_AreaList back = Read<SD_AreaList>(Write(list));

            Assert.Equal(2, back.m_Count);
            Assert.Equal(2, back.m_Area.Count);
            Assert.Equal("North", back.m_Area[0].m_AreaName);
            Assert.Equal(2, back.m_Area[0].state);
            Assert.Equal(1, back.m_Area[0].flag);
            Assert.Equal(7, back.m_Area[1].m_id);
            Assert.Equal(0, back.m_Area[1].state);
        }

        [Fact]
        public void FieldTheClassDoesNotKnowSurvivesReadAndWrite()
        {
            SD_Area sent = new SD_Area { m_id = 3, m_AreaName = "East" };
            Extensible.AppendValue<string>(sent, 99, "from a newer server");

            SD_Area relayed = Read<SD_Area>(Write(sent));
            SD_Area back = Read<SD_Area>(Write(relayed));

            Assert.Equal(3, back.m_id);
            Assert.Equal("from a newer server", Extensible.GetValue<string>(back, 99));
        }

        [Fact]
        public void TypeTheSerializerDoesNotHandleIsRefused()
        {
            Assert.ThrowsAny<System.Exception>(() => Write(new System.Text.StringBuilder()));
        }
    }
}

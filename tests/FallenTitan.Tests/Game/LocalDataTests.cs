/*
 * Opens game.db through LocalConifg and reads a row in two ways: by table name and numeric id, and
 * by an SQL query. A query on a table that does not exist must return false and leave the item
 * null.
 */
using Xunit;

namespace FallenTitan.Tests.Game
{
    // game.db is made from the shipped game.sql on first open and read by table and id, and by SQL.
    public class LocalDataTests
    {
        [Fact]
        public void RowIsReadByTableAndIdAndBySql()
        {
            LocalConifg config = LocalConifg.getInstance();
            Assert.True(config.open("game.db"));

            localItem item;
            Assert.True(config.getLocalItem("type_profession", 7u, out item));
            // read must succeed before any column is read, and each item is closed after use.
            Assert.True(item.read());
            Assert.Equal("head_7", item.getByColumnName("headicon", ""));
            item.close();

            Assert.True(config.getLocalItem("select * from type_profession where professiontype = 3 order by id", out item));
            Assert.True(item.read());
            // The generic read takes a default, -1 here, and the expected id is 3.
            Assert.Equal(3, item.getByColumnName<int>("id", -1));
            item.close();
        }

        [Fact]
        public void BadSqlGivesNoItem()
        {
            LocalConifg config = LocalConifg.getInstance();
            Assert.True(config.open("game.db"));
            localItem item;
            Assert.False(config.getLocalItem("select * from no_such_table", out item));
            Assert.Null(item);
        }
    }
}

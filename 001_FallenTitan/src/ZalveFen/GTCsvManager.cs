/*
 * Loads CSV text assets from Resources into memory and returns single cell values by key.
 * LoadDataToMem parses the text with Parse, which uses AddRow to drop blank lines. It takes the
 * first line as the field names and files each later row under a key that MakeKey joins from that
 * row's key field values. GetFieldNameByKeys first loads an unloaded table with no key fields, so
 * that table is keyed by column 0. It then rebuilds the same joined key from the caller's values
 * to find the row. The one instance from GetCsvManaer holds every table in m_tables, so a table
 * keeps its key fields until LoadDataToMem is called for it again.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace ZalveFen
{
    /// <summary>
    /// CSV表管理: tables are text assets "csv/&lt;table&gt;" (first line the field names, one row a
    /// line). A table is held in memory with its rows found by the values of its key fields; a
    /// table read without LoadDataToMem is keyed by its first field.
    /// </summary>
    public class GTCsvManager
    {
        /// <summary>
        /// fields is the header line; rows maps a joined key to the whole row, so when two rows
        /// share key values only the later one is kept.
        /// </summary>
        private class Table
        {
            public List<string> fields = new List<string>();
            public Dictionary<string, List<string>> rows = new Dictionary<string, List<string>>();
        }

        private static GTCsvManager m_instance = null;

        private Dictionary<string, Table> m_tables = new Dictionary<string, Table>();

        public static GTCsvManager GetCsvManaer()
        {
            if (m_instance == null)
            {
                m_instance = new GTCsvManager();
            }
            return m_instance;
        }

        /// <summary>
        /// Loads table into memory, its rows keyed by the given fields (e.g. "typeid").
        /// </summary>
        public void LoadDataToMem(string table, ref List<string> keyFields)
        {
            TextAsset text = Resources.Load("csv/" + table, typeof(TextAsset)) as TextAsset;
            if (text == null)
            {
                Helper.LogError("can not find csv table " + table);
                // Storing an empty table keeps GetFieldNameByKeys from loading this name again,
                // and every lookup on it returns empty.
                m_tables[table] = new Table();
                return;
            }

            Table data = new Table();
            List<List<string>> lines = Parse(text.text);
            if (lines.Count > 0)
            {
                data.fields = lines[0];
            }

            List<int> keyIndexes = new List<int>();
            if (keyFields != null)
            {
                foreach (string field in keyFields)
                {
                    // Key field names missing from the header are skipped; if none match, column 0
                    // is the key.
                    int index = data.fields.IndexOf(field);
                    if (index >= 0)
                    {
                        keyIndexes.Add(index);
                    }
                }
            }
            if (keyIndexes.Count == 0)
            {
                keyIndexes.Add(0);
            }

            for (int i = 1; i < lines.Count; i++)
            {
                List<string> row = lines[i];
                List<string> keyValues = new List<string>();
                foreach (int index in keyIndexes)
                {
                    keyValues.Add(index < row.Count ? row[index] : string.Empty);
                }
                data.rows[MakeKey(keyValues)] = row;
            }
            m_tables[table] = data;
        }

        /// <summary>
        /// The value of field in the row whose key fields hold keyValues; empty when there is none.
        /// </summary>
        public string GetFieldNameByKeys(string table, string field, ref List<string> keyValues)
        {
            if (!m_tables.ContainsKey(table))
            {
                List<string> noKeys = null;
                LoadDataToMem(table, ref noKeys);
            }

            Table data;
            List<string> row;
            // keyValues must list the values in the same order as the key fields the table was
            // loaded with, or the joined key will not match.
            if (!m_tables.TryGetValue(table, out data) || keyValues == null || !data.rows.TryGetValue(MakeKey(keyValues), out row))
            {
                return string.Empty;
            }
            int column = data.fields.IndexOf(field);
            // The column comes from the header, and a row shorter than that column gives empty
            // rather than throwing.
            if (column < 0 || column >= row.Count)
            {
                return string.Empty;
            }
            return row[column];
        }

        private static string MakeKey(List<string> values)
        {
            return string.Join("\u0001", values.ToArray());
        }

        /// <summary>
        /// Splits CSV text into rows of fields; a field in double quotes may hold commas, line
        /// breaks and doubled quotes.
        /// </summary>
        private static List<List<string>> Parse(string text)
        {
            List<List<string>> lines = new List<List<string>>();
            List<string> row = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    // Inside quotes, two quotes in a row append one quote; a single quote ends the
                    // quoted part.
                    if (c == '"')
                    {
                        if (i + 1 < text.Length && text[i + 1] == '"')
                        {
                            field.Append('"');
                            i++;
                        }
                        else
                        {
                            quoted = false;
                        }
                    }
                    else
                    {
                        field.Append(c);
                    }
                }
                else if (c == '"')
                {
                    // A quote also opens quoting in the middle of a field, so ab"c,d"e reads as
                    // the single field abc,de.
                    quoted = true;
                }
                else if (c == ',')
                {
                    row.Add(field.ToString());
                    field.Length = 0;
                }
                else if (c == '\n' || c == '\r')
                {
                    // A \r\n pair is taken as one line break.
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                    {
                        i++;
                    }
                    row.Add(field.ToString());
                    field.Length = 0;
                    AddRow(lines, row);
                    row = new List<string>();
                }
                else
                {
                    field.Append(c);
                }
            }
            // The last field and row are added after the loop because the text need not end with a
            // line break; a final break instead leaves a row of one empty field, which AddRow
            // drops.
            row.Add(field.ToString());
            AddRow(lines, row);
            return lines;
        }

        private static void AddRow(List<List<string>> lines, List<string> row)
        {
            // Blank lines are skipped.
            if (row.Count > 1 || row[0].Length > 0)
            {
                // Every caller adds a field before calling, so row[0] exists; only a line with a
                // single empty field is dropped, while a line of bare commas is kept.
                lines.Add(row);
            }
        }
    }
}

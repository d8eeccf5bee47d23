/*
 * Loads tab-separated table files on first use and serves their records by id. Each public getter
 * passes a fixed file name and record type to Get, which loads that file through Load the first
 * time the name is asked for and caches the resulting id-to-record dictionary for the rest of the
 * run. Load creates one new record per row and sets the field named by each header cell from that
 * row's cell.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace DataTable
{
    /// <summary>
    /// Reads Table/&lt;Name&gt;.txt beside the program once: tab-separated, a header row of field names,
    /// the first column the id. A lookup of an unknown id gives null.
    /// </summary>
    public static class Table
    {
        /// <summary>
        /// Keyed by table name; each value is the Dictionary&lt;int, T&gt; built by Load, stored as
        /// object, so a name must always be read with the same record type or the cast in Get
        /// throws.
        /// </summary>
        private static readonly Dictionary<string, object> mTables = new Dictionary<string, object>();

        public static BuildingRecord GetBuilding(int id)
        {
            return Get<BuildingRecord>("Building", id);
        }

        public static MapTransferRecord GetMapTransfer(int id)
        {
            return Get<MapTransferRecord>("MapTransfer", id);
        }

        public static MedalRecord GetMedal(int id)
        {
            return Get<MedalRecord>("Medal", id);
        }

        public static OperationListRecord GetOperationList(int id)
        {
            return Get<OperationListRecord>("OperationList", id);
        }

        public static DictionaryRecord GetDictionary(int id)
        {
            return Get<DictionaryRecord>("Dictionary", id);
        }

        private static T Get<T>(string name, int id) where T : class, new()
        {
            object table;
            if (!mTables.TryGetValue(name, out table))
            {
                // A missing or malformed file throws here and nothing is cached, so the next
                // lookup reads the file again.
                table = Load<T>(name);
                mTables.Add(name, table);
            }
            T record;
            ((Dictionary<int, T>)table).TryGetValue(id, out record);
            return record;
        }

        private static Dictionary<int, T> Load<T>(string name) where T : new()
        {
            string[] lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Table", name + ".txt"));
            string[] header = lines[0].Split('\t');
            var table = new Dictionary<int, T>();
            for (int i = 1; i < lines.Length; i++)
            {
                // Empty lines, such as a trailing one, are skipped.
                if (lines[i].Length == 0)
                    continue;
                string[] cells = lines[i].Split('\t');
                T record = new T();
                for (int c = 0; c < header.Length; c++)
                {
                    FieldInfo field = typeof(T).GetField(header[c]);
                    // A header name with no matching public field throws NullReferenceException,
                    // and a row with fewer cells than the header throws IndexOutOfRangeException;
                    // numbers are parsed with the invariant culture, so decimals use a point.
                    field.SetValue(record, Convert.ChangeType(cells[c], field.FieldType, CultureInfo.InvariantCulture));
                }
                // The key comes from the first column, so that column must parse as an integer,
                // and a repeated id makes Add throw; for example, header "Id\tType" with row
                // "3\t5" gives a BuildingRecord with Id 3 and Type 5 under key 3.
                table.Add(int.Parse(cells[0]), record);
            }
            return table;
        }
    }
}

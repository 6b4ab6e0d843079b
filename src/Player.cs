/*
 * Player holds eight decimal resource counters and a table of building levels, and loads both when
 * it is constructed. The tables are tab-separated text. ReadText parses a Unity Resources asset
 * whose second line is the header. ReadSaveText parses a file under persistentDataPath whose first
 * line is the header, and WriteText writes that same format. The constructor fills the counters
 * from changedata.txt if that file exists; otherwise it builds changedata from the counters
 * themselves. Building levels come from basebuildlevel.txt if present, otherwise from the bundled
 * asset.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using UnityEngine;

public class Player
{
    /// <summary>
    /// Each row holds a "name" and a "nums" entry. Rows built here are keyed by the resource name,
    /// and rows loaded from a file are keyed by the file's first column.
    /// </summary>
    public Dictionary<string, Dictionary<string, string>> changedata;
    private static Dictionary<string, int> ak;
    public Player()
    {
        // names and defultvalues are parallel arrays: index i of one pairs with index i of the
        // other when a fresh changedata is built.
        string[] names = new string[] { "Crystal", "CrystalProSpeed", "Gas", "GasProSpeed", "Larve", "LarveProSpeed", "Territory", "TerritoryProSpeed" };
        // These are read before the reset below; on a new instance every property still has
        // decimal's default of 0, so each default is 0.
        decimal[] defultvalues = new decimal[] { Crystal, CrystalProSpeed, Gas, GasProSpeed, Larve, LarveProSpeed, Territory, TerritoryProSpeed };

        string filepath = Application.persistentDataPath + "//" + "changedata.txt";
        Crystal = 0; CrystalProSpeed = 0; Gas = 0; GasProSpeed = 0; Larve = 0; LarveProSpeed = 0; Territory = 0; TerritoryProSpeed = 0;
        if (File.Exists(filepath))
        {
            this.changedata = ReadSaveText(filepath);
            foreach (var item in changedata)
            {
               // Rows whose name matches none of the eight cases are kept in changedata but
               // ignored. A row without a "name" column throws here.
               switch (item.Value["name"])
                {
                    // Writing the parsed value back stores its decimal string form, so "0010"
                    // becomes "10".
                    case "Crystal": Crystal = Convert.ToDecimal(item.Value["nums"]); item.Value["nums"] = Crystal.ToString(); break;
                    case "CrystalProSpeed": CrystalProSpeed = Convert.ToDecimal(item.Value["nums"]); item.Value["nums"] = CrystalProSpeed.ToString(); break;
                    case "Gas": Gas = Convert.ToDecimal(item.Value["nums"]); item.Value["nums"] = Gas.ToString();  break;
                    case "GasProSpeed": GasProSpeed = Convert.ToDecimal(item.Value["nums"]); item.Value["nums"] = GasProSpeed.ToString(); break;
                    case "Larve": Larve = Convert.ToDecimal(item.Value["nums"]); item.Value["nums"] = Larve.ToString(); break;
                    case "LarveProSpeed": LarveProSpeed = Convert.ToDecimal(item.Value["nums"]); item.Value["nums"] = LarveProSpeed.ToString(); break;
                    case "Territory": Territory = Convert.ToDecimal(item.Value["nums"]); item.Value["nums"] = Territory.ToString(); break;
                    case "TerritoryProSpeed": TerritoryProSpeed = Convert.ToDecimal(item.Value["nums"]); item.Value["nums"] = TerritoryProSpeed.ToString(); break;
                    default: break;
                }
            }
        }
        else
        {
            changedata = new Dictionary<string, Dictionary<string, string>>();
            // Builds rows such as {"name":"Gas","nums":"0"} under the key "Gas", so a later
            // WriteText produces the header "name\tnums\t".
            for (int i = 0; i < defultvalues.Length; i++)
            {
                Dictionary<string, string> newitem = new Dictionary<string, string>();
                newitem.Add("name", names[i]);
                newitem.Add("nums", defultvalues[i].ToString());
                changedata.Add(names[i], newitem);
            }
        }

        //建筑等级表
        string basebuildlevelpath = Application.persistentDataPath + "//" + "basebuildlevel.txt";
        // Until a save holds the building levels, they come from the game's own table.
        Dictionary<string, Dictionary<string, string>> basebuildlevel = File.Exists(basebuildlevelpath) ? ReadSaveText(basebuildlevelpath) : ReadText("basebuildlevel");
        // Keyed by each row's name. Add throws on a repeated name, and Convert.ToInt32 throws on a
        // non-numeric level or id; neither is caught here.
        BaseBuildLevel = new Dictionary<string, BaseBuildLevel>();
        foreach (var item in basebuildlevel)
        {
            BaseBuildLevel _basebuildlevel = new BaseBuildLevel();
            _basebuildlevel.name = item.Value["name"];
            _basebuildlevel.level = Convert.ToInt32(item.Value["level"]);
            _basebuildlevel.id = Convert.ToInt32(item.Value["id"]);
            BaseBuildLevel.Add(_basebuildlevel.name,_basebuildlevel);
        }
    }

    public decimal Crystal { get; set; }
    public decimal CrystalProSpeed { get; set; }
    public decimal Gas { get; set; }
    public decimal GasProSpeed { get; set; }
    public decimal Larve { get; set; }
    public decimal LarveProSpeed { get; set; }
    public decimal Territory { get; set; }
    public decimal TerritoryProSpeed { get; set; }


    public Dictionary<string, CrystalKuang> CrystalKuang { get; set; }
    public Dictionary<string, LarvaeKuang> LarvaeKuang { get; set; }
    public Dictionary<string, GasKuang> GasKuang { get; set; }
    public Dictionary<string, BaseBuildLevel> BaseBuildLevel { get; set; }
    public Dictionary<string, RaceNums> RaceNums { get; set; }
    public Dictionary<string, Crytalproduct> Table_crytalproduct { get; set; }



    /// <summary>
    /// 读表方法
    /// </summary>
    public static Dictionary<string, Dictionary<string, string>> ReadText(string filepath)
    {
        // Resources.Load takes a path relative to a Resources folder, without the extension. A
        // missing asset gives an empty table.
        TextAsset data = Resources.Load(filepath, typeof(TextAsset)) as TextAsset;
        Dictionary<string, Dictionary<string, string>> newtable = new Dictionary<string, Dictionary<string, string>>() ;
        if (data == null) { return newtable; }
        // Only CRLF breaks lines, and blank lines are dropped, so index 1 is the second non-empty
        // line; the first line is skipped and not used as a header.
        string[] allLine = data.text.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
        string[] keys = allLine[1].Split(new char[] { '\t' });
        int keylen = keys.Length;
        for (int i = 2; i < allLine.Length; i++)
        {
            // A line starting with a tab has an empty first column and so no key, so it is
            // skipped.
            if (string.IsNullOrEmpty(allLine[i]) || allLine[i][0] == '\t') { continue; }
            try
            {
                string[] item = allLine[i].Split(new char[] { '\t' });
                Dictionary< string, string> newrow = new Dictionary<string, string>();
                for (int k = 0; k < keylen; k++)
                {
                    // A row with fewer fields than the header throws IndexOutOfRangeException,
                    // which the catch below absorbs, so the row is dropped; extra fields are
                    // ignored.
                    newrow.Add(keys[k], item[k]);
                }
                // A repeated first-column value makes Add throw; the catch keeps the earlier row.
                newtable.Add(item[0], newrow);
            }
            catch { }
        }
            return newtable;
    }

    /// <summary>
    /// 保存数据读取方法
    /// </summary>
    public static Dictionary<string, Dictionary<string, string>> ReadSaveText(string filepath)
    {
        string[] fileLines = File.ReadAllLines(filepath);
        for (int i = 0; i < fileLines.Length; i++)
        {
            // Strips the trailing tab that WriteText leaves, so "name\tnums\t" splits into two
            // keys rather than three with an empty last one.
            fileLines[i] = fileLines[i].TrimEnd();
        }
        Dictionary<string, Dictionary<string, string>> newtable = new Dictionary<string, Dictionary<string, string>>();
        if (fileLines == null || fileLines.Length == 0) { return newtable; }
        string[] keys = fileLines[0].Split(new char[] { '\t' });
        int keylen = keys.Length;
        for (int i = 1; i < fileLines.Length; i++)
        {
            if (string.IsNullOrEmpty(fileLines[i]) || fileLines[i][0] == '\t') { continue; }
            try
            {
                string[] item = fileLines[i].Split(new char[] { '\t' });
                Dictionary<string, string> newrow = new Dictionary<string, string>();
                for (int k = 0; k < keylen; k++)
                {
                    newrow.Add(keys[k], item[k]);
                }
                newtable.Add(item[0], newrow);
            }
            catch { }
        }
        return newtable;
    }
    /// <summary>
    /// 写入到文件
    /// </summary>
    public static void WriteText(string filepath ,Dictionary<string, Dictionary<string, string>> table)
    {
        // One slot for the header plus one per row, in the dictionary's enumeration order.
        string[] values = new string[table.Count + 1];
        int index = 0;
        foreach (var item in table)
        {
            string value = null;
            string key = null;
            foreach (var kv in item.Value)
            {
                // Every field, including the last, is followed by a tab.
                key = key + kv.Key + '\t';
                value = value + kv.Value + '\t';
            }
            // This is rewritten for every row, so the header follows the last row's column order;
            // rows with a different order or different columns misalign under it.
            values[0] = key;
            values[index + 1] = value;
            index++;
        }
        File.WriteAllLines(filepath, values,Encoding.UTF8);
    }
}

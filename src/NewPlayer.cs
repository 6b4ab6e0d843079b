/*
 * Holds the player's saved progress and the game's static tables in public dictionaries and fields
 * that other scripts read and change. On Awake, each save file in the persistent data folder is
 * read if it exists. If it does not, a default copy is loaded from a Resources text asset and
 * written out at once, so later runs read the file instead. All data is tab-separated text whose
 * header row names the columns; it is parsed into row-key to column-to-cell maps and then into
 * typed entries. LoadLocalData then fills the Table_ dictionaries, and Baocunshuju or
 * OnApplicationQuit rewrite every save file from the dictionaries.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Text;
/// <summary>
/// A MonoBehaviour, so Awake runs once when the component is created. Every dictionary here is null
/// until Awake has run, so other scripts should not touch them in their own Awake unless script
/// order is controlled.
/// </summary>
public class NewPlayer : MonoBehaviour 
{
	//----------------------属性----------------
	
	public decimal Crystal;
	/// <summary>
	/// Each amount and speed pair is copied from one Resource row in LoadSaveDataresource. The
	/// saver writes Resource[...].num and incrementSpeed, not these fields, so a change made only
	/// here is not stored in resource.txt.
	/// </summary>
	public decimal CrystalProSpeed;
	public decimal Gas;
	public decimal GasProSpeed;
	public decimal Larve;
	public decimal LarveProSpeed;
	public decimal Territory;
	public decimal TerritoryProSpeed;
	public decimal Knowledge;
	public decimal KnowledgeSpeed;
	
	/// <summary>
	/// Starts as "FirstTween" in Awake. The naming suggests it matches a step key of
	/// Table_fullScreenDramaTween.
	/// </summary>
	public string fulltweenstep;		//记录当前播放的文章段落
	/// <summary>
	/// Loaded from the "time" row of systemdata. Example: 7200 seconds / 60 / 60 = 2 hours.
	/// </summary>
	public decimal time;				//记录游戏当前时间,单位秒 (time/60/60 =小时)
	public int culturelv;			//记录文明等级
	public decimal battleStrength;	//记录战力
	public int viplv;				//记录vip等级
	public string name;				//记录玩家昵称
	/// <summary>
	/// Both population values are decimals. populationShuliang is not loaded from a file; Awake
	/// computes it as the sum of PopulationNum nums.
	/// </summary>
	public decimal populationMax;		//记录人口上限
	public decimal populationShuliang;	//记录当前人口总数
	/// <summary>
	/// Reset to 0 in Awake, and no file load here sets it.
	/// </summary>
	public decimal year;

	//-----------------数据--------------
	//记录资源数据
	public Dictionary<int,Resource> Resource;

	//记录 结晶矿 升级等级 
	public Dictionary<int,CrystalKuang> CrystalKuang;

	//记录 幼虫矿 升级等级 
	public Dictionary<int,LarvaeKuang> LarvaeKuang;
	
	//记录 源气矿 升级等级
	public Dictionary<int,GasKuang> GasKuang;
	
	//记录 知识点矿 升级等级
	public Dictionary<int,KnowledgeKuang> KnowledgeKuang;
	
	//记录 兵种数据
	public Dictionary<int,PopuTypekuang> PopuTypekuang;
	
	//记录 道具数据
	public Dictionary<int,ItemNum> ItemNum;
	
	//记录 人口数据
	public Dictionary<int,PopulationNum> PopulationNum;
	
	//记录 pass关卡是否通过
	public Dictionary<int,IsStageClear> IsStageClear;
	
	//记录 种族兵种数量
	public Dictionary<int,ArmRaceNum> ArmRaceNum;

	//记录 建筑等级
	public Dictionary<string,BaseBuildLevel> BaseBuildLevel;

	//记录 种族数量
	public Dictionary<string,RaceNums> RaceNums;

	//记录 系统数据数量
	public Dictionary<string,Systemdata> Systemdata;

	//记录 科技类型位置编号
	public Dictionary<string,ScienceTypePositionScienceID> scienceTypePositionScienceID;
	
	
	
	//--------------表格数据------------	
	public Dictionary<int,Crytalproduct> Table_crytalproduct;
	/// <summary>
	/// Table_ dictionaries come only from Resources assets through ReadText. No save method writes
	/// them, so they stay as shipped.
	/// </summary>
	public Dictionary<int,GasProduct> Table_gasProduct;
	public Dictionary<int,LarvaeProduct> Table_larvaeProduct;
	public Dictionary<int,KnowledgeProduct> Table_knowledgeProduct;
	public Dictionary<int,Item> Table_item;
	public Dictionary<int,Stage> Table_stage;
	public Dictionary<int,ArmRace> Table_armRace;
	public Dictionary<int,Science> Table_science;
	/// <summary>
	/// Keyed by strings taken from the step, menuBtnName and ScienceBtnName columns. All the other
	/// tables use integer ids.
	/// </summary>
	public Dictionary<string,FullScreenDramaTween> Table_fullScreenDramaTween;
	public Dictionary<string,MenuBtn> Table_MenuBtn;
	public Dictionary<string,ScienceMenuBtn> Table_ScienceMenuBtn;
	public Dictionary<int,Population> Table_population;
	public Dictionary<int,Drama> Table_drama;
	//------------系统函数-------

	string bendi_path,linshi_path,anzhuo_path;
	/// <summary>
	/// Folder prefix for every save file name. Awake sets it to persistentDataPath plus "//".
	/// </summary>
	public string serverPath;
	/// <summary>
	/// True means "read a saved file with ReadSaveText". Awake passes !readMethod (false) to make a
	/// loader use ReadText1 on a Resources default instead.
	/// </summary>
	bool readMethod;
	void Awake()
	{
		bendi_path="C:\\Users\\Administrator\\Desktop\\datasave\\";
		// A path relative to a Resources folder. Resources.Load takes names without an extension,
		// so the default files are passed as "lingshibiao/resource" and so on, while save files
		// carry ".txt".
		linshi_path="lingshibiao/";
		anzhuo_path=Application.persistentDataPath;
		serverPath= anzhuo_path+"//";
		// Set before the first loader call, since every branch below passes either readMethod or
		// its negation.
		readMethod=true;
		//---------------------初始化属性数据-----
		fulltweenstep="FirstTween";
		// These resets come before loading. The loaders below then overwrite every amount and
		// speed from Resource rows 1 to 5.
		Crystal=0;
		CrystalProSpeed=0;
		Gas=0;
		GasProSpeed=0;
		Larve=0;
		LarveProSpeed=0;
		Territory=0;
		TerritoryProSpeed=0;
		Knowledge=0;
		KnowledgeSpeed=0;	
		time=0;
		// Must be zero here because the loop at the end of Awake adds to it instead of assigning.
		populationShuliang=0;
		year=0;
		//-------------加载本地数据--------
		//读取 系统存资源数据
		if (!File.Exists (serverPath+"resource.txt")) {
			// The saver that follows needs the Resource dictionary this loader just built, so the
			// two calls cannot be swapped.
			LoadSaveDataresource(linshi_path+"resource",!readMethod);
			SaveDataResource(serverPath+"resource.txt");
		}else{
			LoadSaveDataresource(serverPath+"resource.txt",readMethod);
		}
		//读取 系统设置 数据
		if (!File.Exists (serverPath+"systemdata.txt")) {
			LoadSaveDataSystemdata(linshi_path+"systemdata",!readMethod);
			SaveDataSystemdata(serverPath+"systemdata.txt");
		}else{
			LoadSaveDataSystemdata(serverPath+"systemdata.txt",readMethod);
		}
		//读取 系统人口数量 数据
		if (!File.Exists (serverPath+"populationNum.txt")) {
			LoadSaveDataPopulationNum(linshi_path+"populationNum",!readMethod);
			SaveDataPopulationNum(serverPath+"populationNum.txt");
		}else{
			LoadSaveDataPopulationNum(serverPath+"populationNum.txt",readMethod);
		}
		//读取 系统结晶矿 数据
		if (!File.Exists (serverPath+"crystalkuang.txt")) {
			LoadSaveDatacrystalKuang(linshi_path+"crystalkuang",!readMethod);
			SaveDataCrystalKuang(serverPath+"crystalkuang.txt");
		}else{
			LoadSaveDatacrystalKuang(serverPath+"crystalkuang.txt",readMethod);
		}
		//读取 系统幼虫矿 数据
		if (!File.Exists (serverPath+"larvaekuang.txt")) {
			LoadSaveDatalarvaekuang(linshi_path+"larvaekuang",!readMethod);
			SaveDataLarvaekuang(serverPath+"larvaekuang.txt");
		}else{
			LoadSaveDatalarvaekuang(serverPath+"larvaekuang.txt",readMethod);
		}
		//读取 系统源气矿 数据
		if (!File.Exists (serverPath+"gaskuang.txt")) {
			LoadSaveDatagaskuang(linshi_path+"gaskuang",!readMethod);
			SaveDataGaskuang(serverPath+"gaskuang.txt");
		}else{
			LoadSaveDatagaskuang(serverPath+"gaskuang.txt",readMethod);
		}
		//读取 系统兵种矿 数据
		if (!File.Exists (serverPath+"popuTypekuang.txt")) {
			LoadSaveDataPopuTypekuang(linshi_path+"popuTypekuang",!readMethod);
			SaveDataPopuTypekuang(serverPath+"popuTypekuang.txt");
		}else{
			LoadSaveDataPopuTypekuang(serverPath+"popuTypekuang.txt",readMethod);
		}
		//读取 系统知识点矿 数据
		if (!File.Exists (serverPath+"knowledgekuang.txt")) {
			LoadSaveDataKnowledgeKuang(linshi_path+"knowledgekuang",!readMethod);
			SaveDataKnowledgekuang(serverPath+"knowledgekuang.txt");
		}else{
			LoadSaveDataKnowledgeKuang(serverPath+"knowledgekuang.txt",readMethod);
		}
		//读取 系统道具数量 数据
		if (!File.Exists (serverPath+"itemNum.txt")) {
			LoadSaveDataItemNum(linshi_path+"itemNum",!readMethod);
			SaveDataItemNum(serverPath+"itemNum.txt");
		}else{
			LoadSaveDataItemNum(serverPath+"itemNum.txt",readMethod);
		}
		//读取 系统关卡是否开启 数据
		if (!File.Exists (serverPath+"isStageClear.txt")) {
			LoadSaveDataIsStageClear(linshi_path+"isStageClear",!readMethod);
			SaveDataIsStageClear(serverPath+"isStageClear.txt");
		}else{
			LoadSaveDataIsStageClear(serverPath+"isStageClear.txt",readMethod);
		}
		//读取 系统种族兵种数量 数据
		if (!File.Exists (serverPath+"armRaceNum.txt")) {
			LoadSaveDataArmRaceNum(linshi_path+"armRaceNum",!readMethod);
			SaveDataArmRaceNum(serverPath+"armRaceNum.txt");
		}else{
			LoadSaveDataArmRaceNum(serverPath+"armRaceNum.txt",readMethod);
		}
		//读取 系统科技类型位置编号数据 数据
		if (!File.Exists (serverPath+"scienceTypePositionScienceID.txt")) {
			LoadSaveDataScienceTypePositionScienceID(linshi_path+"scienceTypePositionScienceID",!readMethod);
			SaveDataScienceTypePositionScienceID(serverPath+"scienceTypePositionScienceID.txt");
		}else{
			LoadSaveDataScienceTypePositionScienceID(serverPath+"scienceTypePositionScienceID.txt",readMethod);
		}

		
		
		
		// Loads the static tables after all save data. None of its parsing reads the save
		// dictionaries, so this order only matters for code run after Awake.
		LoadLocalData();
		
		// Adds up the num of every population type, e.g. rows with nums 3 and 5 give 8. An empty
		// PopulationNum leaves the total at 0.
		foreach (KeyValuePair<int,PopulationNum> kv in PopulationNum ) { 
			populationShuliang+=kv.Value.num;
		}
	}
	
	
	//------------读取表格函数-------
	//读取表格数据（key值第二行）
	public static  Dictionary< string,Dictionary<string,string> > ReadText(string filepath)
	{
		// 表格数据
		var table = new Dictionary< string,Dictionary<string,string> >();
		
		// Resources.Load returns null for a missing asset, which gives an empty table rather than
		// an exception.
		TextAsset text = Resources.Load(filepath,typeof(TextAsset)) as TextAsset;
		if (text == null)
		{
			return table;
		}
		
		// Splits only on "\r\n" and drops empty lines. A file saved with bare "\n" line endings
		// comes back as a single line.
		string[] lines = text.text.Split(new string[]{"\r\n"},System.StringSplitOptions.RemoveEmptyEntries);
		
		
		// In this format, row 0 is skipped and row 1 holds the column names; data starts at row 2.
		// A file with fewer than two lines throws IndexOutOfRangeException here.
		string[] keyrow = lines[1].Split('\t');
		int keycount = keyrow.Length;
		for (int i = 2; i < lines.Length; i++)
		{
			// Rows that are blank or start with a tab (empty first cell) are skipped, so a row
			// needs its key in the first column.
			if(string.IsNullOrEmpty(lines[i])||lines[i][0]=='\t')continue;
			string[] substr =lines[i].Split('\t');
			Dictionary<string,string> valuetable = new Dictionary<string, string>();
			for(int j =0;j<keycount;j++)
			{
				// Unlike ReadText1 there is no try here. A row with fewer cells than the header
				// throws, and so does a repeated first-cell key at the table.Add below. Either
				// case aborts the whole read.
				valuetable.Add(keyrow[j],substr[j]);
			}
			// The first cell becomes the row key, so it must be unique. Extra cells beyond the
			// header's count are ignored.
			table.Add(substr[0],valuetable);
		}
		return table;
	}
	
	//读取表格数据1（key值第一行）
	public static  Dictionary< string,Dictionary<string,string> > ReadText1(string filepath)
	{
		// 表格数据
		var table = new Dictionary< string,Dictionary<string,string> >();
		
		// Same loading as ReadText, but the header is row 0. This matches the default save files
		// under linshi_path.
		TextAsset text = Resources.Load(filepath,typeof(TextAsset)) as TextAsset;
		if (text == null)
		{
			return table;
		}
		
		// Only "\r\n" separates lines, as in ReadText.
		string[] lines = text.text.Split(new string[]{"\r\n"},System.StringSplitOptions.RemoveEmptyEntries);
		for(int i=0;i<lines.Length;i++)
		{
			// Only the end is trimmed, so a row that starts with an empty first cell is still
			// skipped by the check below.
			lines[i]=lines[i].TrimEnd ();
		}
		// Trailing tabs were removed by TrimEnd above, so a header ending in a tab does not
		// produce an empty column name.
		string[] keyrow = lines[0].Split('\t');
		int keycount = keyrow.Length; 
		
		
		// Data starts right after the header row.
		for (int i = 1; i < lines.Length; i++)
		{
			if(string.IsNullOrEmpty(lines[i])||lines[i][0]=='\t')continue;
			// The empty catch drops any row that fails: too few cells, or a first-cell key already
			// seen. With a duplicated key, the first row wins and later ones vanish without
			// notice.
			try
			{
				string[] substr =lines[i].Split('\t');
				Dictionary<string,string> valuetable = new Dictionary<string, string>();
				for(int j =0;j<keycount;j++)
				{
					valuetable.Add(keyrow[j],substr[j]);
				}
				table.Add(substr[0],valuetable);
			}
			catch
			{
				
			}
		}
		
		return table;
	}
	//读取表格数据2（key值第一行）(存档类使用的)
	public static  Dictionary< string,Dictionary<string,string> > ReadSaveText(string filepath)
	{
		// 表格数据
	
		string[] toalltext= File.ReadAllLines(filepath);
			// File.ReadAllLines accepts "\n", "\r\n" and "\r" endings, so files written by
			// File.WriteAllLines on any platform parse here. TrimEnd removes the trailing tab that
			// WriteText leaves on each row.
			for(int i=0;i<toalltext.Length;i++)
			{
			toalltext[i]=toalltext[i].TrimEnd ();
			}
		var table = new Dictionary< string,Dictionary<string,string> >();
		// File.ReadAllLines throws for a missing file rather than returning null. Awake only calls
		// this after File.Exists succeeds.
		if (toalltext == null)
		{
			return table;
		}
		
		// The header is row 0, the layout the SaveData methods write. A file with zero lines
		// throws IndexOutOfRangeException here.
		string[] keyrow = toalltext[0].Split('\t');
		int keycount = keyrow.Length;
		for (int i = 1; i < toalltext.Length; i++)
		{
			if(string.IsNullOrEmpty(toalltext[i])||toalltext[i][0]=='\t')continue;
			// As in ReadText1, malformed or duplicate-key rows are silently dropped, so a damaged
			// save file loads with fewer entries instead of failing.
			try
			{
				string[] substr =toalltext[i].Split('\t');
				Dictionary<string,string> valuetable = new Dictionary<string, string>();
			
				for(int j =0;j<keycount;j++)
				{
					valuetable.Add(keyrow[j],substr[j]);
				}
				table.Add(substr[0],valuetable);
			}
			catch
			{
				
			}
		}
	
		return table;
	}
	
	
	
	
	//-----------将数据写到一个文件的func-----
	public static void WriteText(string filepath,Dictionary<string,Dictionary<string,string>> table )
	{
		// One slot for the header plus one per row. It writes the same header-row-first layout
		// that ReadText1 and ReadSaveText expect.
		string[] text =new string[table.Count+1];
		int p = 0;
		string str;
		string namestr;
		// Builds each row's cells in the inner dictionary's enumeration order. Every cell is
		// followed by a tab, e.g. {a:1,b:2} gives "1\t2\t" and header "a\tb\t".
		foreach(KeyValuePair<string,Dictionary<string,string>> intr in table){ 
			str=null;
			namestr=null;
			foreach(KeyValuePair<string,string> str_op in intr.Value){
				// namestr is rebuilt for every row, so the header that remains is the key list of
				// the last row enumerated. If the table is empty, text[0] is never assigned.
				namestr+=str_op.Key+'\t';
				str+=str_op.Value+'\t';
				
			}
			text[0]=namestr;
			text[p+1]=str;
			p++;
			
		}
		// Written as UTF-8, and the row line endings come from File.WriteAllLines. The readers'
		// TrimEnd removes the trailing tabs.
		File.WriteAllLines(filepath,text,System.Text.Encoding.UTF8);
	}
	

	
	//-----资源-----------------
	void LoadSaveDataresource(string filapath,bool readType){
		// Every LoadSaveData method follows the same shape: choose a parser by readType, build a
		// fresh dictionary, and convert each parsed row by column name. Column order in the file
		// does not matter, but a missing column throws KeyNotFoundException.
		Dictionary<string,Dictionary<string,string>> tb;
		
		if (readType) {
			tb=ReadSaveText(filapath);
			
		}else{
			tb=ReadText1(filapath);
			
		}
		// Replacing the dictionary instead of clearing it means any reference held from before now
		// points at the old data.
		Resource=new Dictionary<int, Resource>();
		foreach (KeyValuePair<string,Dictionary<string,string>> _kv_list in tb) {
			Resource item =new Resource();
			item.resID=System.Convert.ToInt32(_kv_list.Value["resID"]);
			item.resBtnName=_kv_list.Value["resBtnName"];
			item.name=_kv_list.Value["name"];
			item.num=System.Convert.ToDecimal(_kv_list.Value["num"]);
			item.incrementSpeed=System.Convert.ToDecimal(_kv_list.Value["incrementSpeed"]);
			
			// Keyed by the resID column value. A second row with the same resID throws
			// ArgumentException.
			Resource.Add(item.resID,item);
		}
		// The resource rows are used by fixed ids: 1 Territory, 2 Crystal, 3 Larve, 4 Gas, 5
		// Knowledge. A data file missing any of ids 1 to 5 throws KeyNotFoundException here.
		Crystal=Resource[2].num; 
		CrystalProSpeed=Resource[2].incrementSpeed;
		Gas=Resource[4].num; 
		GasProSpeed=Resource[4].incrementSpeed;
		Larve=Resource[3].num; 
		LarveProSpeed=Resource[3].incrementSpeed;
		Territory=Resource[1].num; 
		TerritoryProSpeed=Resource[1].incrementSpeed;
		Knowledge=Resource[5].num; 
		KnowledgeSpeed=Resource[5].incrementSpeed;
	}

	//--------系统设置数据-------
	void LoadSaveDataSystemdata(string filapath,bool readType){
		Dictionary<string,Dictionary<string,string>> tb;
		if (readType) {
			tb=ReadSaveText(filapath);
		}else{
			tb=ReadText1(filapath);
		}
		// Each row is a name/value pair with the value kept as a string. Typed fields are pulled
		// from known names below.
		Systemdata=new Dictionary<string, Systemdata>();
		foreach (KeyValuePair<string,Dictionary<string,string>> _kv_list in tb) {
			Systemdata item =new Systemdata();
			item.dataName=_kv_list.Value["dataName"];
			item.value=_kv_list.Value["value"];
		
			// Keyed by dataName, so the names read below must appear exactly as written. Any other
			// rows are kept and saved back unchanged.
			Systemdata.Add(item.dataName,item);
		}
	
		// The rows time, cultureLV, battleStrength, name, viplv and populationMax must all exist
		// and convert. If one fails, Awake stops.
		time=System.Convert.ToDecimal(Systemdata["time"].value);
		culturelv=System.Convert.ToInt32(Systemdata["cultureLV"].value);
		battleStrength=System.Convert.ToDecimal(Systemdata["battleStrength"].value);
		// This assigns the class's own name field, which hides the inherited
		// UnityEngine.Object.name for code typed as NewPlayer.
		name=Systemdata["name"].value;	
		viplv=System.Convert.ToInt32(Systemdata["viplv"].value);	
		populationMax=System.Convert.ToDecimal(Systemdata["populationMax"].value);	
	}
	
	//--------人口数量-----
	void LoadSaveDataPopulationNum(string filapath,bool readType){
		Dictionary<string,Dictionary<string,string>> tb;
		if (readType) {
			tb=ReadSaveText(filapath);
		}else{
			tb=ReadText1(filapath);
		}
		// Populated per population type; Awake sums the nums afterward.
		PopulationNum=new Dictionary<int, PopulationNum>();
		foreach (KeyValuePair<string,Dictionary<string,string>> _kv_list in tb) {
			PopulationNum item =new PopulationNum();
			// The id comes from the row key (the first cell), not from a named column. popuTypeID
			// must therefore stay the first column, as SaveDataPopulationNum writes it.
			item.popuTypeID=System.Convert.ToInt32(_kv_list.Key);
			item.name=_kv_list.Value["name"];
			item.num=System.Convert.ToDecimal(_kv_list.Value["num"]);	
			PopulationNum.Add(item.popuTypeID,item);
		
		}
	}

	
	//--------矿-----
	//1.结晶矿
	void LoadSaveDatacrystalKuang(string filapath,bool readType){
		Dictionary<string,Dictionary<string,string>> tb;
		
		if (readType) {
			tb=ReadSaveText(filapath);
		 	}else{
				tb=ReadText1(filapath);
		}
		// The four mine loaders differ only in id column name and target type. Each entry stores
		// an id and a decimal num.
		CrystalKuang=new Dictionary<int, CrystalKuang>();
		foreach (KeyValuePair<string,Dictionary<string,string>> _kv_list in tb) {
			CrystalKuang item =new CrystalKuang();
			item.crystalMineralsID=System.Convert.ToInt32(_kv_list.Value["crystalMineralsID"]);
			item.num=System.Convert.ToDecimal(_kv_list.Value["num"]);
			// Keyed by the crystalMineralsID column; its num is the stored count for that mine id.
			CrystalKuang.Add(item.crystalMineralsID,item);
		}
	}
	//2.幼虫矿
	void LoadSaveDatalarvaekuang(string filapath,bool readType){
		Dictionary<string,Dictionary<string,string>> tb;
		
		if (readType) {
			tb=ReadSaveText(filapath);
			
		}else{
			tb=ReadText1(filapath);
			
		}
		LarvaeKuang=new Dictionary<int, LarvaeKuang>();
		foreach (KeyValuePair<string,Dictionary<string,string>> _kv_list in tb) {
			LarvaeKuang item =new LarvaeKuang();
			item.larvaMineralsID=System.Convert.ToInt32(_kv_list.Value["larvaMineralsID"]);
			item.num=System.Convert.ToDecimal(_kv_list.Value["num"]);
			LarvaeKuang.Add(item.larvaMineralsID,item);
		}
	}
	//3.源气矿
	void LoadSaveDatagaskuang(string filapath,bool readType){
		Dictionary<string,Dictionary<string,string>> tb;
	
		if (readType) {
			tb=ReadSaveText(filapath);
		}else{
			tb=ReadText1(filapath);
		}
		GasKuang=new Dictionary<int, GasKuang>();
		foreach (KeyValuePair<string,Dictionary<string,string>> _kv_list in tb) {
			GasKuang item =new GasKuang();
			item.gasMineralsID=System.Convert.ToInt32(_kv_list.Value["gasMineralsID"]);
			item.num=System.Convert.ToDecimal(_kv_list.Value["num"]);
			GasKuang.Add(item.gasMineralsID,item);
		}
	}
	//4.兵种矿
	void LoadSaveDataPopuTypekuang(string filapath,bool readType){
		Dictionary<string,Dictionary<string,string>> tb;
		if (readType) {
			tb=ReadSaveText(filapath);
		}else{
			tb=ReadText1(filapath);
		}
		PopuTypekuang=new Dictionary<int, PopuTypekuang>();
		foreach (KeyValuePair<string,Dictionary<string,string>> _kv_list in tb) {
			PopuTypekuang item =new PopuTypekuang();
			item.popuTypeID=System.Convert.ToInt32(_kv_list.Value["popuTypeID"]);
			item.num=System.Convert.ToDecimal(_kv_list.Value["num"]);
			PopuTypekuang.Add(item.popuTypeID,item);
		}
	}
	//5.知识点矿
	void LoadSaveDataKnowledgeKuang(string filapath,bool readType){
		Dictionary<string,Dictionary<string,string>> tb;
		if (readType) {
	
			tb=ReadSaveText(filapath);
		}else{
			tb=ReadText1(filapath);
		}
		KnowledgeKuang=new Dictionary<int, KnowledgeKuang>();
		foreach (KeyValuePair<string,Dictionary<string,string>> _kv_list in tb) {
			KnowledgeKuang item =new KnowledgeKuang();
			item.knowledgeMineralsID=System.Convert.ToInt32(_kv_list.Value["knowledgeMineralsID"]);
			item.num=System.Convert.ToDecimal(_kv_list.Value["num"]);
			KnowledgeKuang.Add(item.knowledgeMineralsID,item);
		}
	}

	//---------事件---------
	//1.获得道具
	void LoadSaveDataItemNum(string filapath,bool readType){
		Dictionary<string,Dictionary<string,string>> tb;
		
		if (readType) {
			tb=ReadSaveText(filapath);
		}else{
			tb=ReadText1(filapath);
		}
		// Item counts keyed by itemID, saved back by SaveDataItemNum.
		ItemNum =new Dictionary<int, ItemNum>();
		foreach (KeyValuePair<string,Dictionary<string,string>> _kv_list in tb) {
			ItemNum item =new ItemNum();
			item.itemID=System.Convert.ToInt32(_kv_list.Value["itemID"]);
			item.num=System.Convert.ToDecimal(_kv_list.Value["num"]);
			ItemNum.Add(item.itemID,item);
		}
	}
	//2.pass关卡是否通过
	void LoadSaveDataIsStageClear(string filapath,bool readType){
		Dictionary<string,Dictionary<string,string>> tb;
		
		if (readType) {
			tb=ReadSaveText(filapath);
		}else{
			tb=ReadText1(filapath);
		}
		IsStageClear =new Dictionary<int, IsStageClear>();
		foreach (KeyValuePair<string,Dictionary<string,string>> _kv_list in tb) {
			IsStageClear item =new IsStageClear();
			item.stageID=System.Convert.ToInt32(_kv_list.Value["stageID"]);
			// isClear is kept as the raw cell string and written back as-is, so its value set
			// depends on whatever the data files contain.
			item.isClear=_kv_list.Value["isClear"];
	
			IsStageClear.Add(item.stageID,item);
		}
	}
	
	//3.种族兵种数量
	void LoadSaveDataArmRaceNum(string filapath,bool readType){
		Dictionary<string,Dictionary<string,string>> tb;
	
		if (readType) {
			tb=ReadSaveText(filapath);
		}else{
			tb=ReadText1(filapath);
		}
		ArmRaceNum =new Dictionary<int, ArmRaceNum>();
		foreach (KeyValuePair<string,Dictionary<string,string>> _kv_list in tb) {
			ArmRaceNum item =new ArmRaceNum();
			item.armRaceID=System.Convert.ToInt32(_kv_list.Value["armRaceID"]);
			item.num=System.Convert.ToDecimal(_kv_list.Value["num"]);
	
			ArmRaceNum.Add(item.armRaceID,item);
		}
	}
	//4.科技类型位置编号数据
	void LoadSaveDataScienceTypePositionScienceID(string filapath,bool readType){
		Dictionary<string,Dictionary<string,string>> tb;
		
		
		if (readType) {
			tb=ReadSaveText(filapath);
		}else{
			tb=ReadText1(filapath);
		}
		// Keyed by scienceType, so there is at most one science id per type. A repeated type
		// throws ArgumentException.
		scienceTypePositionScienceID=new Dictionary<string, ScienceTypePositionScienceID>();
		foreach (KeyValuePair<string,Dictionary<string,string>> _kv_list in tb) {
			ScienceTypePositionScienceID item =new ScienceTypePositionScienceID();
			item.scienceType=_kv_list.Value["scienceType"];
			item.scienceID=System.Convert.ToInt32(_kv_list.Value["scienceID"]);
			item.name=_kv_list.Value["name"];
			
			// The saver writes scienceType as the first column, which is also the row key
			// ReadSaveText uses.
			scienceTypePositionScienceID.Add(item.scienceType,item);
		}
	}

	//------------读取本地数据-------
	void LoadLocalData(){
		
		//--------单位矿产量表
		{
			// Each block below loads one Resources asset by bare name (no linshi_path folder) with
			// ReadText, whose header is on the second line. A missing asset just leaves that table
			// empty.
			string text="crystalProduct";
			var table =ReadText(text);
			Table_crytalproduct =new Dictionary<int, Crytalproduct>();
			foreach(KeyValuePair<string,Dictionary<string,string>> intr in table){
				Crytalproduct crystalproduct_item=new Crytalproduct();	
				crystalproduct_item.crystalMineralsID=System.Convert.ToInt32(intr.Value["crystalMineralsID"]);
				crystalproduct_item.name=intr.Value["name"];
				crystalproduct_item.crystalSpeed=System.Convert.ToDecimal(intr.Value["crystalSpeed"]);
				crystalproduct_item.text=intr.Value["text"];	
				crystalproduct_item.desc=intr.Value["desc"];
				crystalproduct_item.popuTypeID=System.Convert.ToInt32(intr.Value["popuTypeID"]);
				crystalproduct_item.popuTypeNum=System.Convert.ToDecimal(intr.Value["popuTypeNum"]);
				// '#' separates list cells, e.g. "2#4" gives resIDs {2,4}. An empty cell gives one
				// empty string, and Convert.ToInt32 throws FormatException on it.
				string[] spreadStr = intr.Value["resIDs"].Split ('#');
				crystalproduct_item.resIDs = new int[spreadStr.Length];
				for (int i=0; i<spreadStr.Length; i++) {
					crystalproduct_item.resIDs [i] = System.Convert.ToInt32 (spreadStr [i]);
				}

				// resNums is split separately, so its length only matches resIDs when the cell has
				// the same number of parts.
				spreadStr = intr.Value["resNums"].Split ('#');
				crystalproduct_item.resNums = new decimal[spreadStr.Length];
				for (int i=0; i<spreadStr.Length; i++) {
					crystalproduct_item.resNums [i] = System.Convert.ToDecimal (spreadStr [i]);
				}
				
				
				Table_crytalproduct.Add(crystalproduct_item.crystalMineralsID,crystalproduct_item);
			}
		}
		{
			string text="gasProduct";
			var table =ReadText(text);
			Table_gasProduct =new Dictionary<int, GasProduct>();
			foreach(KeyValuePair<string,Dictionary<string,string>> intr in table){
				GasProduct gasproduct_item=new GasProduct();	
				gasproduct_item.gasMineralsID=System.Convert.ToInt32(intr.Value["gasMineralsID"]);
				gasproduct_item.name=intr.Value["name"];		
				gasproduct_item.text=intr.Value["text"];	
				gasproduct_item.desc=intr.Value["desc"];
				gasproduct_item.popuTypeID=System.Convert.ToInt32(intr.Value["popuTypeID"]);
				gasproduct_item.popuTypeNum=System.Convert.ToDecimal(intr.Value["popuTypeNum"]);
				
				string[] spreadStr = intr.Value["resIDs"].Split ('#');
				gasproduct_item.resIDs = new int[spreadStr.Length];
				for (int i=0; i<spreadStr.Length; i++) {
					gasproduct_item.resIDs [i] = System.Convert.ToInt32 (spreadStr [i]);
				}
				
				spreadStr = intr.Value["resNums"].Split ('#');
				gasproduct_item.resNums = new decimal[spreadStr.Length];
				for (int i=0; i<spreadStr.Length; i++) {
					gasproduct_item.resNums [i] = System.Convert.ToDecimal (spreadStr [i]);
				}
				
				// gasSpeed is read after the arrays here, but reading is by column name, so order
				// in the file is irrelevant.
				gasproduct_item.gasSpeed=System.Convert.ToDecimal(intr.Value["gasSpeed"]);

				
				Table_gasProduct.Add(gasproduct_item.gasMineralsID,gasproduct_item);
			}
		}
		{
			string text="larvaeProduct";
			var table =ReadText(text);
			Table_larvaeProduct =new Dictionary<int, LarvaeProduct>();
			foreach(KeyValuePair<string,Dictionary<string,string>> intr in table){
				LarvaeProduct larvaeproduct_item=new LarvaeProduct();	
				larvaeproduct_item.larvaMineralsID=System.Convert.ToInt32(intr.Value["larvaMineralsID"]);
				larvaeproduct_item.larvaSpeed=System.Convert.ToDecimal(intr.Value["larvaSpeed"]);
				larvaeproduct_item.text=intr.Value["text"];	
				larvaeproduct_item.desc=intr.Value["desc"];
				larvaeproduct_item.name=intr.Value["name"];
				
				larvaeproduct_item.popuTypeID=System.Convert.ToInt32(intr.Value["popuTypeID"]);
				larvaeproduct_item.popuTypeNum=System.Convert.ToDecimal(intr.Value["popuTypeNum"]);
				string[] spreadStr = intr.Value["resIDs"].Split ('#');
				larvaeproduct_item.resIDs = new int[spreadStr.Length];
				for (int i=0; i<spreadStr.Length; i++) {
					larvaeproduct_item.resIDs [i] = System.Convert.ToInt32 (spreadStr [i]);
				}
				
				spreadStr = intr.Value["resNums"].Split ('#');
				larvaeproduct_item.resNums = new decimal[spreadStr.Length];
				for (int i=0; i<spreadStr.Length; i++) {
					larvaeproduct_item.resNums [i] = System.Convert.ToDecimal (spreadStr [i]);
				}
				
				
				Table_larvaeProduct.Add(larvaeproduct_item.larvaMineralsID,larvaeproduct_item);
			}
		}
		{
			string text="knowledgeProduct";
			var table =ReadText(text);
			Table_knowledgeProduct =new Dictionary<int, KnowledgeProduct>();
			foreach(KeyValuePair<string,Dictionary<string,string>> intr in table){
				KnowledgeProduct knowledgeproduct_item=new KnowledgeProduct();	
				knowledgeproduct_item.knowledgeMineralsID=System.Convert.ToInt32(intr.Value["knowledgeMineralsID"]);
				knowledgeproduct_item.knowledgeSpeed=System.Convert.ToDecimal(intr.Value["knowledgeSpeed"]);
				knowledgeproduct_item.text=intr.Value["text"];	
				knowledgeproduct_item.desc=intr.Value["desc"];
				knowledgeproduct_item.name=intr.Value["name"];
				
				knowledgeproduct_item.popuTypeID=System.Convert.ToInt32(intr.Value["popuTypeID"]);
				knowledgeproduct_item.popuTypeNum=System.Convert.ToDecimal(intr.Value["popuTypeNum"]);
				string[] spreadStr = intr.Value["resIDs"].Split ('#');
				knowledgeproduct_item.resIDs = new int[spreadStr.Length];
				for (int i=0; i<spreadStr.Length; i++) {
					knowledgeproduct_item.resIDs [i] = System.Convert.ToInt32 (spreadStr [i]);
				}
				
				spreadStr = intr.Value["resNums"].Split ('#');
				knowledgeproduct_item.resNums = new decimal[spreadStr.Length];
				for (int i=0; i<spreadStr.Length; i++) {
					knowledgeproduct_item.resNums [i] = System.Convert.ToDecimal (spreadStr [i]);
				}
				

				
				Table_knowledgeProduct.Add(knowledgeproduct_item.knowledgeMineralsID,knowledgeproduct_item);
			}
		}

		//--table-主题剧情播放记录
		{
			// The plot steps are keyed by their step string.
			string text="FullScreenDramaTween";
			var table =ReadText(text);
			Table_fullScreenDramaTween=new Dictionary<string, FullScreenDramaTween>();
			foreach(KeyValuePair<string,Dictionary<string,string>> intr in table){
				FullScreenDramaTween item=new FullScreenDramaTween();	
				item.step=intr.Value["step"];
				item.label1=intr.Value["label1"];
				item.label2=intr.Value["label2"];
				item.label3=intr.Value["label3"];
				item.label4=intr.Value["label4"];
				
				
				Table_fullScreenDramaTween.Add(item.step,item);
			}
		}
		
			//--table-主菜单按钮
		{
			string text="MenuBtn";
			var table =ReadText(text);
			Table_MenuBtn =new Dictionary<string, MenuBtn>();
			foreach(KeyValuePair<string,Dictionary<string,string>> intr in table){
				MenuBtn item=new MenuBtn();	
				item.menuBtnName=intr.Value["menuBtnName"];
				item.panelName=intr.Value["panelName"];
				item.text=intr.Value["text"];
				
				
				Table_MenuBtn.Add(item.menuBtnName,item);
			}
		}	
		
		//--table-科技菜单按钮
		{
			string text="ScienceMenuBtn";
			var table =ReadText(text);
			Table_ScienceMenuBtn =new Dictionary<string, ScienceMenuBtn>();
			foreach(KeyValuePair<string,Dictionary<string,string>> intr in table){
				ScienceMenuBtn item=new ScienceMenuBtn();	
				item.ScienceBtnName=intr.Value["ScienceBtnName"];
				item.panelName=intr.Value["panelName"];
				item.text=intr.Value["text"];
				// positionName is split on '#' from the text column. A text without '#' yields a
				// one-element array holding the whole string.
				item.positionName=intr.Value["text"].Split ('#');
				
				
				Table_ScienceMenuBtn.Add(item.ScienceBtnName,item);
			}
		}
		//------table--------人口表
		{
			string text="population";
			var table =ReadText(text);
			Table_population=new Dictionary<int, Population>();
			foreach(KeyValuePair<string,Dictionary<string,string>> intr in table){
				Population item=new Population();	
				// The population id comes from the row key, the first cell of the row, rather than
				// from a named column.
				item.popuTypeID=System.Convert.ToInt32(intr.Key);
				item.name=intr.Value["name"];
				
				item.populationCost=System.Convert.ToDecimal(intr.Value["populationCost"]);
				
				item.viability=System.Convert.ToDecimal(intr.Value["viability"]);
				
				item.territorySpeed=System.Convert.ToDecimal(intr.Value["territorySpeed"]);
				item.text=intr.Value["text"];	
				item.desc=intr.Value["desc"];
				
				
				string[] spreadStr = intr.Value["resIDs"].Split ('#');
				item.resIDs = new int[spreadStr.Length];
				for (int i=0; i<spreadStr.Length; i++) {
					item.resIDs [i] = System.Convert.ToInt32 (spreadStr [i]);
				}
				
				spreadStr = intr.Value["costNums"].Split ('#');
				item.costNums = new decimal[spreadStr.Length];
				for (int i=0; i<spreadStr.Length; i++) {
					item.costNums [i] = System.Convert.ToDecimal (spreadStr [i]);
				}
				
				
				Table_population.Add(item.popuTypeID,item);
			}
		}
		//------table-------道具表
		{
			string text="item";
			var table =ReadText(text);
			Table_item=new Dictionary<int, Item>();
			foreach(KeyValuePair<string,Dictionary<string,string>> intr in table){
				Item item=new Item();	
				item.itemID=System.Convert.ToInt32(intr.Value["itemID"]);
				item.itemType=System.Convert.ToInt32(intr.Value["itemType"]);
				item.name=intr.Value["name"];

				
				Table_item.Add(item.itemID,item);
			}
		}
		//------table-------关卡表
		{
			string text="stage";
			var table =ReadText(text);
			Table_stage=new Dictionary<int, Stage>();
			foreach(KeyValuePair<string,Dictionary<string,string>> intr in table){
				Stage item=new Stage();	
				item.stageID=System.Convert.ToInt32(intr.Value["stageID"]);
		
				item.name=intr.Value["name"];
				
				item.battleStrength=System.Convert.ToDecimal(intr.Value["battleStrength"]);
				
				item.populationMax=System.Convert.ToDecimal(intr.Value["populationMax"]);

				item.cultureLV=System.Convert.ToInt32(intr.Value["cultureLV"]);	
				
				string[] spreadStr = intr.Value["resIDs"].Split ('#');
				item.resIDs = new int[spreadStr.Length];
				for (int i=0; i<spreadStr.Length; i++) {
					item.resIDs [i] = System.Convert.ToInt32 (spreadStr [i]);
				}
				
				spreadStr = intr.Value["costNums"].Split ('#');
				item.costNums = new decimal[spreadStr.Length];
				for (int i=0; i<spreadStr.Length; i++) {
					item.costNums [i] = System.Convert.ToDecimal (spreadStr [i]);
				}
				
				spreadStr = intr.Value["itemIDs"].Split ('#');
				item.itemIDs = new int[spreadStr.Length];
				for (int i=0; i<spreadStr.Length; i++) {
					item.itemIDs [i] = System.Convert.ToInt32 (spreadStr [i]);
				}
				
				spreadStr = intr.Value["itemNums"].Split ('#');
				item.itemNums = new decimal[spreadStr.Length];
				for (int i=0; i<spreadStr.Length; i++) {
					item.itemNums [i] = System.Convert.ToDecimal (spreadStr [i]);
				}
				
				// nextStageID must be an integer cell. An empty value makes Convert.ToInt32 throw
				// and aborts LoadLocalData.
				item.nextStageID=System.Convert.ToInt32(intr.Value["nextStageID"]);
				
				item.text=intr.Value["text"];	
				item.desc=intr.Value["desc"];
				item.fullScreenDramaTween=intr.Value["fullScreenDramaTween"];
				
				Table_stage.Add(item.stageID,item);
			}
		}
		//------table---种族兵种表
		{
			string text="armRace";
			var table =ReadText(text);
			Table_armRace=new Dictionary<int, ArmRace>();
			foreach(KeyValuePair<string,Dictionary<string,string>> intr in table){
				ArmRace item=new ArmRace();	
				// As with population, the id is the row key, so the first column of armRace must
				// hold the id.
				item.armRaceID=System.Convert.ToInt32(intr.Key);

				item.name=intr.Value["name"];
				item.race=System.Convert.ToInt32(intr.Value["race"]);
		
				item.quality=System.Convert.ToInt32(intr.Value["quality"]);
			
				item.atk=System.Convert.ToDecimal(intr.Value["atk"]);
			
				item.def=System.Convert.ToDecimal(intr.Value["def"]);
				
				item.hp=System.Convert.ToDecimal(intr.Value["hp"]);
			
				item.skillID=System.Convert.ToInt32(intr.Value["skillID"]);
			
				item.armyNumMax=System.Convert.ToDecimal(intr.Value["armyNumMax"]);
			
				item.populationCost=System.Convert.ToDecimal(intr.Value["populationCost"]);
				
				item.scienceType=intr.Value["scienceType"];
			
			
				item.text=intr.Value["text"];
				item.desc=intr.Value["desc"];
				
				
				string[] spreadStr = intr.Value["resIDs"].Split ('#');
				item.resIDs = new int[spreadStr.Length];
				for (int i=0; i<spreadStr.Length; i++) {
					item.resIDs [i] = System.Convert.ToInt32 (spreadStr [i]);
				}
				
				spreadStr = intr.Value["costNums"].Split ('#');
				item.costNums = new decimal[spreadStr.Length];
				for (int i=0; i<spreadStr.Length; i++) {
					item.costNums [i] = System.Convert.ToDecimal (spreadStr [i]);
				}
			
				Table_armRace.Add(item.armRaceID,item);
			}
		}
		//------table----科技表
		{
			string text="science";
			var table =ReadText(text);
			Table_science=new Dictionary<int, Science>();
			foreach(KeyValuePair<string,Dictionary<string,string>> intr in table){
				Science item=new Science();	
				// The id comes from the row key. The value columns are kept as strings in fields
				// spelled vauel1 to vauel4.
				item.scienceID=System.Convert.ToInt32(intr.Key);
				
				item.name=intr.Value["name"];
				
				
				item.scienceType=intr.Value["scienceType"];
				
				item.LV=System.Convert.ToInt32(intr.Value["LV"]);
				
				item.vauel1=intr.Value["value1"];
				item.vauel2=intr.Value["value2"];
				item.vauel3=intr.Value["value3"];
				item.vauel4=intr.Value["value4"];
				
				item.nextScienceID=System.Convert.ToInt32(intr.Value["nextScienceID"]);
				
				item.upscienceID=System.Convert.ToInt32(intr.Value["upscienceID"]);
				
				item.text=intr.Value["text"];
				item.desc=intr.Value["desc"];
				
				string[] spreadStr = intr.Value["resIDs"].Split ('#');
				item.resIDs = new int[spreadStr.Length];
				for (int i=0; i<spreadStr.Length; i++) {
					item.resIDs [i] = System.Convert.ToInt32 (spreadStr [i]);
				}
				
				spreadStr = intr.Value["costNums"].Split ('#');
				item.costNums = new decimal[spreadStr.Length];
				for (int i=0; i<spreadStr.Length; i++) {
					item.costNums [i] = System.Convert.ToDecimal (spreadStr [i]);
				}
				
				spreadStr = intr.Value["itemIDs"].Split ('#');
				item.itemIDs = new int[spreadStr.Length];
				for (int i=0; i<spreadStr.Length; i++) {
					item.itemIDs [i] = System.Convert.ToInt32 (spreadStr [i]);
				}
				
				spreadStr = intr.Value["itemNums"].Split ('#');
				item.itemNums = new decimal[spreadStr.Length];
				for (int i=0; i<spreadStr.Length; i++) {
					item.itemNums [i] = System.Convert.ToDecimal (spreadStr [i]);
				}
				
				
				Table_science.Add(item.scienceID,item);
			}
		}
		
		//--table-----剧情
		{
			string text="drama";
			var table =ReadText(text);
			Table_drama=new Dictionary<int, Drama>();
			foreach(KeyValuePair<string,Dictionary<string,string>> intr in table){
				Drama item=new Drama();	
				// Entries are keyed by the id column. A duplicate id throws at Add, though
				// ReadText would already throw on a duplicate first cell.
				item.id=System.Convert.ToInt32(intr.Value["id"]);
				
				item.openGameobjectKey=intr.Value["openGameobjectKey"];
			
				item.text=intr.Value["text"];
			
				item.ShowTipsList=intr.Value["ShowTipsList"];
				

				Table_drama.Add(item.id,item);
			}
		}
	}
	
	//---------------------------存档-----
	public void Baocunshuju(){
		// Rewrites all twelve save files from the current dictionaries. Each call overwrites its
		// whole file, and an exception in one call skips the files after it.
		SaveDataCrystalKuang(serverPath+"crystalkuang.txt");
		SaveDataLarvaekuang(serverPath+"larvaekuang.txt");
		SaveDataGaskuang(serverPath+"gaskuang.txt");
		SaveDataKnowledgekuang(serverPath+"knowledgekuang.txt");
		SaveDataArmRaceNum(serverPath+"armRaceNum.txt");
		SaveDataItemNum(serverPath+"itemNum.txt");
		SaveDataIsStageClear(serverPath+"isStageClear.txt");
		SaveDataPopuTypekuang(serverPath+"popuTypekuang.txt");
		SaveDataResource(serverPath+"resource.txt");
		SaveDataPopulationNum(serverPath+"populationNum.txt");
		SaveDataSystemdata(serverPath+"systemdata.txt");
		SaveDataScienceTypePositionScienceID(serverPath+"scienceTypePositionScienceID.txt");
		
	}
	/// <summary>
	/// Unity calls this on quit; it writes the same twelve files in the same order as Baocunshuju.
	/// </summary>
	void OnApplicationQuit() {
		SaveDataCrystalKuang(serverPath+"crystalkuang.txt");
		SaveDataLarvaekuang(serverPath+"larvaekuang.txt");
		SaveDataGaskuang(serverPath+"gaskuang.txt");
		SaveDataKnowledgekuang(serverPath+"knowledgekuang.txt");
		SaveDataArmRaceNum(serverPath+"armRaceNum.txt");
		SaveDataItemNum(serverPath+"itemNum.txt");
		SaveDataIsStageClear(serverPath+"isStageClear.txt");
		SaveDataPopuTypekuang(serverPath+"popuTypekuang.txt");
		SaveDataResource(serverPath+"resource.txt");
		SaveDataPopulationNum(serverPath+"populationNum.txt");
		SaveDataSystemdata(serverPath+"systemdata.txt");
		SaveDataScienceTypePositionScienceID(serverPath+"scienceTypePositionScienceID.txt");
		
	}
	
	//--------矿-----
	//1.结晶矿
	void SaveDataCrystalKuang(string filepath)
	{
		// p starts at 1 because slot 0 is the header. The array size Count+1 leaves exactly one
		// slot per entry.
		int p = 1;
		string[] text =new string[CrystalKuang.Count+1];
		// These column names must match the names LoadSaveDatacrystalKuang reads, or the next load
		// throws KeyNotFoundException.
		text[0]="crystalMineralsID\tnum";
		foreach(KeyValuePair<int,CrystalKuang> intr in CrystalKuang){
			text[p]=intr.Value.crystalMineralsID+"\t"+intr.Value.num;
			p++;
		}
		// File.WriteAllLines uses the platform's line ending. ReadSaveText handles any ending, so
		// saved files read back correctly.
		File.WriteAllLines(filepath,text);
	}
	
	//2.幼虫矿
	void SaveDataLarvaekuang(string filepath)
	{
		int p = 1;
		string[] text =new string[LarvaeKuang.Count+1];
		text[0]="larvaMineralsID\tnum";
		foreach(KeyValuePair<int,LarvaeKuang> intr in LarvaeKuang){
			text[p]=intr.Value.larvaMineralsID+"\t"+intr.Value.num;
			p++;
		}
		File.WriteAllLines(filepath,text);
	}
	
	//3.源气矿
	void SaveDataGaskuang(string filepath)
	{
		int p = 1;
		string[] text =new string[GasKuang.Count+1];
		text[0]="gasMineralsID\tnum";
		foreach(KeyValuePair<int,GasKuang> intr in GasKuang){
			text[p]=intr.Value.gasMineralsID+"\t"+intr.Value.num;
			p++;
		}
		File.WriteAllLines(filepath,text);
	}
	

	//4.知识点矿
	void SaveDataKnowledgekuang(string filepath)
	{
		int p = 1;
		string[] text =new string[KnowledgeKuang.Count+1];
		text[0]="knowledgeMineralsID\tnum";
		foreach(KeyValuePair<int,KnowledgeKuang> intr in KnowledgeKuang){
			text[p]=intr.Value.knowledgeMineralsID+"\t"+intr.Value.num;
			p++;
		}
		File.WriteAllLines(filepath,text);
	}
	//---------事件---------
	//1.获得道具
	void SaveDataItemNum(string filepath)
	{
		int p = 1;
		string[] text =new string[ItemNum.Count+1];
		text[0]="itemID\tnum";
		foreach(KeyValuePair<int,ItemNum> intr in ItemNum){
			text[p]=intr.Value.itemID+"\t"+intr.Value.num;
			p++;
		}
		File.WriteAllLines(filepath,text);
	}
	//3.种族兵种数量
	void  SaveDataArmRaceNum(string filepath)
	{
		int p = 1;
		string[] text =new string[ArmRaceNum.Count+1];
		text[0]="armRaceID\tnum";
		foreach(KeyValuePair<int,ArmRaceNum> intr in ArmRaceNum){
			text[p]=intr.Value.armRaceID+"\t"+intr.Value.num;
			
			p++;
		}
		File.WriteAllLines(filepath,text);
	}
	//2.pass关卡是否通过
	void  SaveDataIsStageClear(string filepath)
	{
		int p = 1;
		string[] text =new string[IsStageClear.Count+1];
		text[0]="stageID\tisClear";
		foreach(KeyValuePair<int,IsStageClear> intr in IsStageClear){
			text[p]=intr.Value.stageID+"\t"+intr.Value.isClear;
			
			p++;
		}
		File.WriteAllLines(filepath,text);
	}

	//--兵种矿
	void SaveDataPopuTypekuang(string filepath)
	{
		int p = 1;
		string[] text =new string[PopuTypekuang.Count+1];
		text[0]="popuTypeID\tnum";
		foreach(KeyValuePair<int,PopuTypekuang> intr in PopuTypekuang){
			text[p]=intr.Value.popuTypeID+"\t"+intr.Value.num;
			p++;
		}
		File.WriteAllLines(filepath,text);
	}
	//--资源
	void SaveDataResource(string filepath)
	{
		int p = 1;
		string[] text =new string[Resource.Count+1];
		// Column order here differs from the loader's read order. That is harmless because every
		// cell is looked up by header name and only resID, the row key, has to come first.
		text[0]="resID\tname\tresBtnName\tnum\tincrementSpeed";
		foreach(KeyValuePair<int,Resource> intr in Resource){
			// Decimals are written with their default ToString form. Convert.ToDecimal parses that
			// form back using the current culture.
			text[p]=intr.Value.resID+"\t"+intr.Value.name+"\t"+intr.Value.resBtnName+"\t"+intr.Value.num+"\t"+intr.Value.incrementSpeed;
			p++;
		}
		File.WriteAllLines(filepath,text);
	}
	//==人口数据
	void SaveDataPopulationNum(string filepath)
	{
		int p = 1;
		string[] text =new string[PopulationNum.Count+1];
		// popuTypeID must be the first column because the loader takes the id from the row key.
		text[0]="popuTypeID\tname\tnum";
		
		foreach(KeyValuePair<int,PopulationNum> intr in PopulationNum){
			text[p]=intr.Value.popuTypeID+"\t"+intr.Value.name+"\t"+intr.Value.num;
		
			p++;
		}
		
		File.WriteAllLines(filepath,text);
	}
	//--设置数据
	void SaveDataSystemdata(string filepath)
	{
		int p = 1;
		string[] text =new string[Systemdata.Count+1];
		// All Systemdata rows are written, including any the loader does not map to a field. The
		// typed fields such as time are not copied back first, so only the dictionary values are
		// stored.
		text[0]="dataName\tvalue";
		
		foreach(KeyValuePair<string,Systemdata> intr in Systemdata){
			text[p]=intr.Value.dataName+"\t"+intr.Value.value;
			
			p++;
		}
		File.WriteAllLines(filepath,text);
	}
	void SaveDataScienceTypePositionScienceID(string filepath)
	{
		int p = 1;
		string[] text =new string[scienceTypePositionScienceID.Count+1];
		// scienceType is first because the loader keys rows by it. name and scienceID are read
		// back by column name.
		text[0]="scienceType\tname\tscienceID";
		
		foreach(KeyValuePair<string,ScienceTypePositionScienceID> intr in scienceTypePositionScienceID){
			text[p]=intr.Value.scienceType+"\t"+intr.Value.name +"\t"+intr.Value.scienceID;
			
			p++;
		}
		File.WriteAllLines(filepath,text);
	}
	
}

/// <summary>
/// Amounts are decimal, so fractional per-second gains add up in base ten without binary rounding
/// drift.
/// </summary>
public class CrystalKuang		//水晶资源名数据
{
	public int crystalMineralsID;
	public decimal num;
	
}

public class LarvaeKuang		//虫卵资源名数据
{
	public int larvaMineralsID;
	public decimal num;
}


public class GasKuang //瓦斯资源名数据
{
	public int gasMineralsID;
	public decimal num;
}



public class KnowledgeKuang		//知识矿产资源数据
{
	public int knowledgeMineralsID;
	public decimal num;
}

public class PopuTypekuang		//种群ID编号
{
	public int popuTypeID;
	public decimal num;
}

public class RaceNums 		//种族编号数据
{
	public int id;
	public string name;
	public decimal num;
}

public class BaseBuildLevel 	//基地建筑等级
{
	public int id;
	public string name;
	public int level;
}


/// <summary>
/// resNums[i] is the amount for resIDs[i], so both arrays must have the same length and order.
/// GasProduct, LarvaeProduct and KnowledgeProduct pair their arrays the same way.
/// </summary>
public class Crytalproduct 		//晶体产出数据
{
	public int crystalMineralsID;
	public string name;
	public int[] resIDs;
	public decimal[] resNums;
	public int popuTypeID;
	public decimal popuTypeNum;
	public decimal crystalSpeed;
	
	
	public string text;//描述文本
	public string desc;//描述
	
}

public class GasProduct			//气体生产数据
{
	public int gasMineralsID;
	public string name;
	public int[] resIDs;
	public decimal[] resNums;
	public int popuTypeID;
	public decimal popuTypeNum;
	public decimal gasSpeed;
	
	public string text;//描述文本
	public string desc;//描述

}


public class LarvaeProduct 		//虫卵产出数据
{
	public int larvaMineralsID;
	public string name;
	public int[] resIDs;
	public decimal[] resNums;
	public int popuTypeID;
	public decimal popuTypeNum;
	public decimal larvaSpeed;
	
	public string text;//描述文本
	public string desc;//描述
}

public class KnowledgeProduct   	//知识产出数据
{
	public int knowledgeMineralsID;
	public string name;
	public int[] resIDs;
	public decimal[] resNums;
	public int popuTypeID;
	public decimal popuTypeNum;
	public decimal knowledgeSpeed;
	
	public string text;//描述文本
	public string desc;//描述

}

public class FullScreenDramaTween	//全屏动画文本
{
	public string step;//步骤
	public string label1;
	public string label2;
	/// <summary>
	/// label3 and label4 have every '#' turned into a line break when shown; label1 and label2 are
	/// shown as stored.
	/// </summary>
	public string label3;
	public string label4;
}

public class MenuBtn					//菜单按钮数据
{
	public string menuBtnName;//菜单按钮名
	public string text;
	public string panelName;//弹出界面名
}

public class Systemdata						//色系配置数据
{
	public string dataName;//数据类别名
	public string value;
}



public class Resource//资源数据表
{
	public int resID;//资源编号
	public string resBtnName;//资源名
	
	public string name;//说明
	public decimal num;//默认值当前的
	/// <summary>
	/// A fractional rate stays exact as a decimal, so 0.1 added ten times gives exactly 1.
	/// </summary>
	public decimal incrementSpeed;//增加速度/每秒
	
}

public class Population //种群数据表
{
	public int popuTypeID;//种群编号
	public string name;//种群名
	public int[] resIDs;//id值
	/// <summary>
	/// costNums[i] is the per-second amount of resource resIDs[i]; the two arrays must stay the
	/// same length.
	/// </summary>
	public decimal[] costNums;//对应所需资源量/秒
	public decimal populationCost;//种群代价
	
	public decimal viability;//存活度
	
	public decimal territorySpeed;//侵地速度/秒（绝对数值）
		
	
	public string text;//描述文本
	public string desc;//描述
	
}

public class PopulationNum //种群数量数据
{
	public int popuTypeID;//种群编号
	public string name;//种群名
	public decimal num;//种群现有数量
	
}

public class ArmRace	//种族—兵种数据
{
	public int armRaceID;//兵种编号
	public string name;//兵种名
	public int race;//种族编号
	public int quality;//质量

	//兵力数据
	public decimal atk;//攻
	public decimal def;//防
	public decimal hp;//体
		
	public int skillID;//技能ID编号
	
	public decimal armyNumMax;//可派遣出击数量
	//消耗数据
	public int[] resIDs;//id值
	/// <summary>
	/// Read pairwise with resIDs, index for index, as in Population.
	/// </summary>
	public decimal[] costNums;//对应所需资源量/秒
	public decimal populationCost;//种群代价
	public string scienceType;//科技类型
	
	public string text;//描述文本
	public string desc;//描述
	
}

public class ArmRaceNum		//兵种数量数据
{
	public int armRaceID;//兵种编号
	public decimal num;//现存数量
}



public class Science	//科技数据和材料为一组
{
	public int scienceID;//科技编号
	public string name;//科技名称
	public string scienceType;//科技种类,
	public int LV;//科技等级
	public string vauel1;//数值1
	public string vauel2;//数值2
	public string vauel3;//数值3
	public string vauel4;//数值4
	public int stageID;//研发周期
	public int upscienceID;//所需基础科技
	
	public int[] resIDs;//资源id值
	/// <summary>
	/// costNums pairs with resIDs and itemNums pairs with itemIDs, index for index; each pair must
	/// match in length.
	/// </summary>
	public decimal[] costNums;//资源数值
	
	public int[] itemIDs;//需物品类型
	public decimal[] itemNums;//需物品数量
		
	public int nextScienceID;//下一级科技
	
	
	public string text;//描述文本
	public string desc;//描述
	
}


public class Stage		//科技阶段数据
{
	public int stageID;//科技阶段编号
	public string name;//科技阶段名称
	public decimal battleStrength; //单阶段战斗力

	public decimal populationMax; //单阶段人口上限

	public int[] resIDs; //需要资源编号
	/// <summary>
	/// Read pairwise with resIDs; itemNums below pairs with itemIDs in the same way.
	/// </summary>
	public decimal[] costNums;//需要消耗的资源数量

	public int[] itemIDs;//需要物品
	public decimal[] itemNums;//物品数量


	public int nextStageID;//下一阶段编号

	public string text;//描述文本
	public string desc;//描述
	
	public string fullScreenDramaTween;//全屏播报过场动画文本
	
	public int cultureLV;//文明等级
}

public class IsStageClear	//是否清空
{
	public int stageID;//指定阶段编号
	public string isClear;//是否清空阶段数据y/n

}

public class Item	//物品数据表
{
	public int itemID;//物品编号
	public string name;//物品名称
	public int itemType;//物品类型,
}


public class ItemNum	//物品数据表
{
	public int itemID;//物品编号
	public decimal num;//物品拥有数量
}

public class Drama {
	public int id;
	public string text;
	public string openGameobjectKey;
	public string ShowTipsList;
}


public class ScienceMenuBtn		//科技类型菜单新数据
{
	public string ScienceBtnName;//按钮名
	public string text;
	public string panelName;//弹出界面名
	
	public string[] positionName;//存储位置名相关名称
}

public class ScienceTypePositionScienceID		//科技类型位置对应的设计表中的科技ID
{
	public string scienceType;//按钮名
	public string name;//位置名称
	public int scienceID;//存储位置科技ID
	
}

/*
 * Keeps two tables, product rows and battle rows. Each is serialized as its own list, and Init
 * indexes each by id in a separate dictionary. FindProduct and FindBattle return null for an
 * unknown id or before Init has run.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

[System.Serializable]
[ProtoBuf.ProtoContract]
public class CulData : ExcelBase
{
	[XmlIgnore]
	Dictionary<int, ProductCulData> m_AllProductDic = new Dictionary<int, ProductCulData>();
	[XmlIgnore]
	Dictionary<int, BattleCulData> m_AllBattleDic = new Dictionary<int, BattleCulData>();
	[XmlElement("ProductCulList")]
	[ProtoBuf.ProtoMember(1)]
	public List<ProductCulData> ProductCulList { get; set; }
	[XmlElement("BattleCulList")]
	[ProtoBuf.ProtoMember(2)]
	public List<BattleCulData> BattleCulList { get; set; }
	public override void Init()
	{
				m_AllProductDic.Clear();
				m_AllBattleDic.Clear();
		// The two dictionaries are separate, so one Id may appear once in each list. A duplicate
		// within one list makes Add throw.
		foreach (ProductCulData info in ProductCulList)
		{
			m_AllProductDic.Add(info.Id,info);
		}
		foreach (BattleCulData info in BattleCulList)
		{
			m_AllBattleDic.Add(info.Id,info);
		}
	}

	public ProductCulData FindProduct(int id)
	{
		ProductCulData temp = null;
		m_AllProductDic.TryGetValue(id, out temp);

		return temp;
	}
	public BattleCulData FindBattle(int id)
	{
		BattleCulData temp = null;
		m_AllBattleDic.TryGetValue(id, out temp);

		return temp;
	}
}

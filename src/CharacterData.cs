/*
 * Holds the character table, where each row carries stats, costs and asset paths, from XML
 * attributes or protobuf members 1 to 16. Init indexes the rows by id. FindCharacter reads only
 * that index, so CharacterList must be populated and Init called first. Before that, or for an id
 * not in the table, it returns null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

[System.Serializable]
[ProtoBuf.ProtoContract]
public class CharacterData : ExcelBase
{
	[XmlIgnore]
	Dictionary<int, CharacterBase> m_AllCharacter = new Dictionary<int, CharacterBase>();
	[XmlElement("CharacterList")]
	[ProtoBuf.ProtoMember(1)]
	public List<CharacterBase> CharacterList { get; set; }
	public override void Init()
	{
				// Clearing before refilling lets Init run again. The same Id twice in
				// CharacterList makes Dictionary.Add throw, and a null list makes the foreach
				// throw.
				m_AllCharacter.Clear();
		foreach (CharacterBase info in CharacterList)
		{
			m_AllCharacter.Add(info.Id,info);
		}
	}

	public CharacterBase FindCharacter(int id)
	{
		CharacterBase temp = null;
		m_AllCharacter.TryGetValue(id, out temp);

		return temp;
	}
}

[System.Serializable]
[ProtoBuf.ProtoContract]
public class CharacterBase
{
	/// <summary>
	/// In the binary form, protobuf identifies each field by its member number, so renumbering
	/// these stops existing data from mapping onto the right properties.
	/// </summary>
	[XmlAttribute("ID")]
	[ProtoBuf.ProtoMember(1)]
	public int Id { get; set; }
	[XmlAttribute("Name")]
	[ProtoBuf.ProtoMember(2)]
	public string Name { get; set; }
	/// <summary>
	/// Attack is the only ulong here, so its XML value must be a non-negative integer that fits in
	/// 64 bits. The other numeric stats are 32-bit int.
	/// </summary>
	[XmlAttribute("Attack")]
	[ProtoBuf.ProtoMember(3)]
	public ulong Attack { get; set; }
	[XmlAttribute("Durability")]
	[ProtoBuf.ProtoMember(4)]
	public int Durability { get; set; }
	[XmlAttribute("UpGold")]
	[ProtoBuf.ProtoMember(5)]
	public int UpGold { get; set; }
	[XmlAttribute("AttackGoUp")]
	[ProtoBuf.ProtoMember(6)]
	public int AttackGoUp { get; set; }
	[XmlAttribute("UpCount")]
	[ProtoBuf.ProtoMember(7)]
	public int UpCount { get; set; }
	[XmlAttribute("CompGold")]
	[ProtoBuf.ProtoMember(8)]
	public int CompGold { get; set; }
	[XmlAttribute("SpecialId")]
	[ProtoBuf.ProtoMember(9)]
	public int SpecialId { get; set; }
	[XmlAttribute("StartParam")]
	[ProtoBuf.ProtoMember(10)]
	public string StartParam { get; set; }
	[XmlAttribute("UpParam")]
	[ProtoBuf.ProtoMember(11)]
	public string UpParam { get; set; }
	[XmlAttribute("FirstAward")]
	[ProtoBuf.ProtoMember(12)]
	public int FirstAward { get; set; }
	[XmlAttribute("UIScale")]
	[ProtoBuf.ProtoMember(13)]
	public float UIScale { get; set; }
	[XmlAttribute("OutLook")]
	[ProtoBuf.ProtoMember(14)]
	public string OutLook { get; set; }
	[XmlAttribute("SkinLook")]
	[ProtoBuf.ProtoMember(15)]
	public string SkinLook { get; set; }
	[XmlAttribute("IconPath")]
	[ProtoBuf.ProtoMember(16)]
	public string IconPath { get; set; }

}

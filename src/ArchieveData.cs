/*
 * Holds the table of ArchieveBase rows, which can be read from XML attributes or protobuf members,
 * and turns the row list into a lookup by id. Init must run after ArchieveList is filled.
 * FindArchieve reads only that lookup, so it returns null before Init has run or for an unknown
 * id.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

[System.Serializable]
[ProtoBuf.ProtoContract]
public class ArchieveData : ExcelBase
{
	[XmlIgnore]
	Dictionary<int, ArchieveBase> m_AllArchieveDic = new Dictionary<int, ArchieveBase>();
	[XmlElement("ArchieveList")]
	[ProtoBuf.ProtoMember(1)]
	public List<ArchieveBase> ArchieveList { get; set; }
	public override void Init()
	{
				// Clearing first lets Init run again without Add throwing on ids it already holds.
				// A repeated Id inside ArchieveList still throws, and a null list makes the
				// foreach throw.
				m_AllArchieveDic.Clear();
		foreach (ArchieveBase info in ArchieveList)
		{
			m_AllArchieveDic.Add(info.Id,info);
		}
	}

	public ArchieveBase FindArchieve(int id)
	{
		ArchieveBase temp = null;
		m_AllArchieveDic.TryGetValue(id, out temp);

		return temp;
	}
}

[System.Serializable]
[ProtoBuf.ProtoContract]
public class ArchieveBase
{
	[XmlAttribute("ID")]
	[ProtoBuf.ProtoMember(1)]
	public int Id { get; set; }
	[XmlAttribute("Name")]
	[ProtoBuf.ProtoMember(2)]
	public string Name { get; set; }
	[XmlAttribute("Once")]
	[ProtoBuf.ProtoMember(3)]
	public bool Once { get; set; }
	[XmlAttribute("Cond")]
	[ProtoBuf.ProtoMember(4)]
	public int Cond { get; set; }
	[XmlAttribute("Value")]
	[ProtoBuf.ProtoMember(5)]
	public decimal Value { get; set; }
	[XmlAttribute("Award")]
	[ProtoBuf.ProtoMember(6)]
	public int Award { get; set; }
	[XmlAttribute("Des")]
	[ProtoBuf.ProtoMember(7)]
	public string Des { get; set; }
	[XmlAttribute("IconPath")]
	[ProtoBuf.ProtoMember(8)]
	public string IconPath { get; set; }

}

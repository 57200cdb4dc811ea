// Reads and writes the stand-in trading server's messages with FenbeNor.dll's APIParser and the templates of
// CFG/DataSource/AppInterface.xml, the same definition that the terminal reads them with.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using FenbeNor.DataLayer;
using FenbeNor.MessageFormatter;
using FenbeNor.ObjectFactory;

namespace FenbeNor.TradingServer
{
    /// <summary>
    /// What a reply carries: the objects of its top-level fields by ClassID, its Response (whose list is the
    /// reply's entries) and the entries of its other sequences. An entry of a sequence whose entries select their
    /// template is a pair of the selecting value and the object.
    /// </summary>
    sealed class Reply
    {
        public readonly Response Response = new Response();
        public readonly Dictionary<string, BaseObject> Objects = new Dictionary<string, BaseObject>();
        readonly Dictionary<object, Dictionary<string, IList>> m_Lists = new Dictionary<object, Dictionary<string, IList>>();

        public Reply()
        {
            Objects["Response"] = Response;
            Response.EndOfBlock = "Y";
        }

        public Reply Add(BaseObject Entry)
        {
            Response.AddRespObjToList(Entry);
            return this;
        }

        public void List(object Parent, string FieldID, IList Entries)
        {
            if (!m_Lists.ContainsKey(Parent))
                m_Lists[Parent] = new Dictionary<string, IList>();
            m_Lists[Parent][FieldID] = Entries;
        }

        public IList Entries(object Parent, FieldList Sequence)
        {
            Dictionary<string, IList> lists;
            // A reply of a list for each class of record (MRGNDP) gives a sequence the list of its records' class.
            string records = Sequence.m_SeqFieldList.Count > 0 ? Sequence.m_SeqFieldList[0].ClassID : null;
            if (m_Lists.TryGetValue(Parent, out lists) && records != null && lists.ContainsKey(records))
                return lists[records];
            if (m_Lists.TryGetValue(Parent, out lists) && Sequence.FieldID != null && lists.ContainsKey(Sequence.FieldID))
                return lists[Sequence.FieldID];
            if (Parent is Response)
                return ((Response)Parent).RespList;
            return new BaseObject[0];
        }
    }

    sealed class Codec
    {
        readonly APIParser m_Parser = new APIParser();
        readonly CompressionStramLib m_Zlib = new CompressionStramLib();
        public readonly int HeaderSize;

        public Codec(string AppInterfaceFile)
        {
            m_Parser.APIFilename = AppInterfaceFile;
            m_Parser.ReloadParser();
            HeaderSize = (int)m_Parser.GetAppHeaderSize();
            CacheManager.CacheManager.AppHeaderSize = HeaderSize;
        }

        public bool Knows(string Topic)
        {
            return APIParser.APIData.ContainsKey(Topic);
        }

        /// <summary>
        /// The header of a message; Body is left at the start of its body, inflated when the header says so.
        /// </summary>
        public AppHeader ReadHeader(byte[] Message, out DataPacker Body)
        {
            Body = new DataPacker { DataStream = Message };
            BaseObject response = new Response();
            m_Parser.UnPackHeader(Body, ref response, "AppHeader");
            AppHeader header = (AppHeader)((Response)response).GetRespObjectFromList(0);
            if (header != null && header.Filler == "Y")
            {
                byte[] packed = new byte[Message.Length - Body.StartPosition];
                Array.Copy(Message, Body.StartPosition, packed, 0, packed.Length);
                byte[] body;
                m_Zlib.DecompressData(packed, out body);
                Body = new DataPacker { DataStream = body ?? new byte[0] };
            }
            return header;
        }

        /// <summary>
        /// Fills Target from the body as the topic's template lays it out; an empty body leaves it as it is.
        /// </summary>
        public void ReadBody(DataPacker Body, BaseObject Target, string Topic)
        {
            if (Knows(Topic) && Body.StartPosition < Body.DataStream.Length)
                m_Parser.UnPackData(Body, ref Target, Topic);
        }

        /// <summary>
        /// Fills an IPO application's or fund order's InvestMaster from the body: each field into the part of the
        /// master that its ClassID names (its order, DP account, plan), as the terminal packs them.
        /// </summary>
        public void ReadInvestment(DataPacker Body, FenbeNor.ObjectFactory.InvestmentMaster.InvestMaster Target, string Topic)
        {
            if (!Knows(Topic) || Body.StartPosition >= Body.DataStream.Length)
                return;
            foreach (FieldList field in APIParser.APIData[Topic].FieldList.Where(f => f.HeaderRefName == null))
            {
                BaseObject part = Target.GetRefObject(field.ClassID) ?? Target;
                m_Parser.UnPackField(ref part, field, Body);
                if (field.m_SeqFieldList.Count > 0)
                    m_Parser.UnPackSeqData(ref part, field, ref Body, Topic);
            }
        }

        /// <summary>
        /// The entries of the topic's sequence, each a new T filled from the sequence's fields: for a request whose
        /// count the parser cannot set, as its object counts its entries itself (TRDCANRQ).
        /// </summary>
        public List<T> ReadEntries<T>(DataPacker Body, string Topic) where T : BaseObject, new()
        {
            List<T> entries = new List<T>();
            FieldList sequence = APIParser.APIData[Topic].FieldList.First(f => f.m_SeqFieldList.Count > 0);
            if (Body.StartPosition >= Body.DataStream.Length)
                return entries;
            for (int count = Body.UnPackShort(sequence); entries.Count < count; )
            {
                BaseObject entry = new T();
                foreach (FieldList field in sequence.m_SeqFieldList)
                    m_Parser.UnPackField(ref entry, field, Body);
                entries.Add((T)entry);
            }
            return entries;
        }

        /// <summary>
        /// The header, then the body that the topic's template lays out from the reply (none when the topic has
        /// no template); MsgLength counts both.
        /// </summary>
        public byte[] Write(AppHeader Header, Reply Body)
        {
            DataPacker body = new DataPacker();
            if (Knows(Header.AppMsgType))
                PackFields(APIParser.APIData[Header.AppMsgType].FieldList, null, body, Body);
            Header.MsgLength = HeaderSize + body.DataStreamList.Count;
            Header.MaxBufferSize = m_Parser.GetMaxBuffersize(Header.AppMsgType);
            Header.APIVersion = m_Parser.GetAPIVersion(Header.AppMsgType) ?? "1.0";
            DataPacker message = new DataPacker();
            m_Parser.PackData(new Dictionary<string, BaseObject> { { "AppHeader", Header } }, "AppHeader", ref message);
            message.AppendData(body.DataStreamList.ToArray());
            return message.DataStreamList.ToArray();
        }

        /// <summary>
        /// The size that one object takes laid out by a template, e.g. a notification's record.
        /// </summary>
        public int Measure(string Template, BaseObject Item)
        {
            DataPacker packer = new DataPacker();
            PackFields(APIParser.APIData[Template].FieldList, Item, packer, new Reply());
            return packer.DataStreamList.Count;
        }

        /// <summary>
        /// The properties that a flat template and the templates it refers to carry.
        /// </summary>
        public List<string> Fields(string Template)
        {
            List<string> fields = new List<string>();
            foreach (FieldList field in APIParser.APIData[Template].FieldList)
            {
                if (field.TemplateRefName != null)
                    fields.AddRange(Fields(field.TemplateRefName));
                else if (field.FieldID != null)
                    fields.Add(field.FieldID);
            }
            return fields;
        }

        /// <summary>
        /// Each field of the list as APIParser packs it, from Current, or at the top level from the reply's object
        /// of the field's ClassID. A sequence packs its count, set from its entries, then each entry.
        /// </summary>
        void PackFields(List<FieldList> Fields, BaseObject Current, DataPacker Packer, Reply Body)
        {
            foreach (FieldList field in Fields)
            {
                if (field.HeaderRefName != null)
                    continue;
                if (field.m_SeqFieldList.Count > 0 || field.m_RefSeqFieldList.Count > 0)
                    PackSequence(field, Current ?? Body.Objects[field.ClassID], Packer, Body);
                else if (field.TemplateRefName != null)
                    PackFields(APIParser.APIData[field.TemplateRefName].FieldList, Current, Packer, Body);
                else
                    m_Parser.PackField(Body.Objects, field, Packer, Current);
            }
        }

        void PackSequence(FieldList Sequence, BaseObject Parent, DataPacker Packer, Reply Body)
        {
            IList entries = Body.Entries(Parent, Sequence);
            if (Sequence.FieldID != null)
            {
                Set(Parent, Sequence.FieldID, entries.Count);
                m_Parser.PackField(Body.Objects, Sequence, Packer, Parent);
            }
            foreach (object entry in entries)
            {
                if (Sequence.m_SeqFieldList.Count > 0)
                {
                    PackFields(Sequence.m_SeqFieldList, (BaseObject)entry, Packer, Body);
                    continue;
                }
                // The entry's template is the one that its selecting value maps to; the value is a field of
                // the parent, packed first unless it is already on the wire.
                KeyValuePair<string, BaseObject> selected = (KeyValuePair<string, BaseObject>)entry;
                FieldList key = Sequence.m_RefSeqFieldList[0];
                Set(Parent, key.FieldID, selected.Key);
                m_Parser.PackField(Body.Objects, key, Packer, Parent);
                FieldList choice = Sequence.m_RefSeqFieldList.First(f => f.RefMapValue == selected.Key);
                PackFields(APIParser.APIData[choice.TemplateRefName].FieldList, selected.Value, Packer, Body);
            }
        }

        static void Set(object Target, string Property, object Value)
        {
            PropertyInfo property = Target.GetType().GetProperty(Property);
            property.SetValue(Target, Convert.ChangeType(Value, property.PropertyType), null);
        }
    }
}

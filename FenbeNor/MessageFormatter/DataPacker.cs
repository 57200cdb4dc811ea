/*
 * Serializes values into a byte list for outgoing messages and reads values back from a byte array
 * with a moving read position. The Pack methods append to DataStreamList, and the UnPack methods
 * read from DataStream at StartPosition. GetPackedData, GetDataLength and ToList copy between the
 * list and the array, so one of them must run before reading what was just packed. Integer fields
 * are byte-reversed when the FieldList's m_IsSwapAllowed is "Y". A read that does not fit the
 * remaining bytes returns 0 or null and leaves the position unmoved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FenbeNor.Utilities;
namespace FenbeNor.MessageFormatter
{
    public class DataPacker
    {
        /// <summary>
        /// Read buffer for every UnPack method; it is separate from the list that the Pack methods
        /// grow.
        /// </summary>
        private byte[] m_dataStream;
        private List<byte> m_ListdataStream = new List<byte>();
        /// <summary>
        /// Read cursor into m_dataStream; each successful UnPack advances it by the width it
        /// consumed.
        /// </summary>
        private int m_StartPos;

        /// <summary>
        /// Each UnPack method stores its result in one of these shared fields before returning it,
        /// so every call overwrites the previous value.
        /// </summary>
        private string sRet;
        private short _shortRet;
        private long lRet;
        private char cRet;
        private int iRet;
        private float fRet;
        private double dRet;
        private UInt16 u16Ret;

        public byte[] DataStream
        {
            get { return m_dataStream; }
            set { m_dataStream = value; }
        }

        public List<byte> DataStreamList
        {
            get { return m_ListdataStream; }
            set { m_ListdataStream = value; }    
        }

        public void ToList()
        {
            // Replaces the pack list with a copy of the current read buffer, so later Pack calls
            // append after the received bytes.
            m_ListdataStream = m_dataStream.ToList();
        }

        public int StartPosition
        {
            get { return m_StartPos; }
            set { m_StartPos = value; }
        }


        public string GetPackedData()
        {
            // Refreshes the read buffer from the pack list as a side effect, so packed bytes
            // become readable by the UnPack methods.
            m_dataStream = m_ListdataStream.ToArray<byte>();

            return Encoding.UTF8.GetString(m_ListdataStream.ToArray());
        }

        public long GetDataLength()
        {
            // Same refresh as GetPackedData; the returned length is the byte count of the packed
            // list.
            m_dataStream = m_ListdataStream.ToArray<byte>();

            return (long)m_dataStream.Length;
        }
        /// <summary>
        /// This method will handle appending the Data to byte array.
        /// </summary>

        public void AppendData(byte[] MyArray)
        {
            Array.Resize<byte>(ref MyArray, MyArray.Length);
            
            
            // Bytes are appended as given, with no swap, padding or length prefix.
            m_ListdataStream.AddRange(MyArray);
        }

        /// <summary>
        /// This Method is to reverse any datatype 
        /// </summary>
        public void SwapData(int iValue)
        {
            // Reverses iValue bytes in place at the cursor, without moving it, so the following
            // BitConverter read sees them in machine order. If fewer bytes remain, the buffer is
            // left as is.
            if (DataStream.Length >= m_StartPos + iValue)
                Array.Reverse(DataStream, m_StartPos, iValue);



        }

        public void SwapData(ref byte[] Data)
        {
            // Returns a new reversed array through the ref parameter; the caller's original array
            // is not modified.
            Data = Data.Reverse().ToArray<byte>();
        }

        /// <summary>
        /// This method will Pack any datatype 
        /// </summary>

        public void PackChar(Char Data, int Size)
        {
            // BitConverter gives two bytes for a char. Resizing to Size 1 keeps only the first of
            // them; larger sizes pad with zero bytes.
            byte[] converterValue = BitConverter.GetBytes(Data);

            // Apply view size to value.
            Array.Resize(ref converterValue, Size);

            m_ListdataStream.AddRange(converterValue);
        }

        public void PackString(String Data, int Size)
        {
            // UTF-8 bytes are cut or zero-padded to exactly Size. For example, "AB" with Size 5
            // writes 41 42 00 00 00. A cut can split a multi-byte character.
            byte[] converterValue = Encoding.UTF8.GetBytes(Data);

            // Apply view size to value.
            Array.Resize(ref converterValue, Size);

            m_ListdataStream.AddRange(converterValue);
        }

        public void PackInt(int Data, FieldList ObjField)
        {

            byte[] converterValue = BitConverter.GetBytes(Data);
            // With swap on, on a little-endian machine 1 becomes 00 00 00 01 instead of 01 00 00
            // 00.
            if (ObjField.m_IsSwapAllowed == "Y")
            {

                SwapData(ref converterValue);
            }

            // Converting the swapped bytes to an int and back yields the same four bytes, so the
            // stream gets the swapped order.
            int iSwapped = BitConverter.ToInt32(converterValue, 0);

            byte[] converterSwappedValue = BitConverter.GetBytes(iSwapped);

            // Apply view size to value.
            Array.Resize(ref converterSwappedValue, 4);

            m_ListdataStream.AddRange(converterSwappedValue);
        }

        public void PackLong(long Data, FieldList ObjField)
        {
            // Writes eight bytes, swapped when the field allows it; PackLongLong produces
            // identical output.
            byte[] converterValue = BitConverter.GetBytes(Data);
            if (ObjField.m_IsSwapAllowed == "Y")
            {

                SwapData(ref converterValue);
            }

            long lSwapped = BitConverter.ToInt64(converterValue, 0);

            byte[] converterSwappedValue = BitConverter.GetBytes(lSwapped);

            // Apply view size to value.
            Array.Resize(ref converterSwappedValue, 8);

            m_ListdataStream.AddRange(converterSwappedValue);

        }

        public void PackFloat(float Data)
        {
            // Floats and doubles are never swapped and are written in machine byte order, matching
            // UnPackFloat and UnPackDouble.
            byte[] converterValue = BitConverter.GetBytes(Data);

            // Apply view size to value.
            Array.Resize(ref converterValue, 4);

            m_ListdataStream.AddRange(converterValue);
        } 

        public void PackDouble(double Data)
        {
            byte[] converterValue = BitConverter.GetBytes(Data);

            // Apply view size to value.
            Array.Resize(ref converterValue, 8);

            m_ListdataStream.AddRange(converterValue);
        }

        public void PackLongLong(long Data, FieldList ObjField)
        {
            byte[] converterValue = BitConverter.GetBytes(Data);
            if (ObjField.m_IsSwapAllowed == "Y")
            {

                SwapData(ref converterValue);
            }

            long lSwapped = BitConverter.ToInt64(converterValue, 0);

            byte[] converterSwappedValue = BitConverter.GetBytes(lSwapped);

            // Apply view size to value.
            Array.Resize(ref converterSwappedValue, 8);

            m_ListdataStream.AddRange(converterSwappedValue);
        }

        public void PackShort(short Data, FieldList ObjField)
        {

            // Two bytes, reversed when swap is on. For example, 258 becomes 01 02 instead of 02 01
            // on a little-endian machine.
            byte[] converterValue = BitConverter.GetBytes(Data);
            if (ObjField.m_IsSwapAllowed == "Y")
            {

                SwapData(ref converterValue);
            }

            short iSwapped = BitConverter.ToInt16(converterValue, 0);

            byte[] converterSwappedValue = BitConverter.GetBytes(iSwapped);

            // Apply view size to value.
            Array.Resize(ref converterSwappedValue, 2);

            m_ListdataStream.AddRange(converterSwappedValue);
        }

        public void PackDynamicString(string Data, FieldList Field)
        {
            // The length prefix counts the encoded bytes of the text, and exactly that many bytes
            // follow it. Text longer than 32767 bytes overflows the short.
            short length = (short)Data.Length;

            // A Size of zero or less means no limit. Otherwise the text is cut to Size characters
            // before encoding, so "HELLO" with Size 3 sends "HEL".
            if (Field.Size > 0 && Field.Size < length)
            {
                length = (short)Field.Size;
                Data = Data.Substring(0, length);
            }

            length = (short)Encoding.UTF8.GetByteCount(Data);

            //Two bytes length
            PackShort(length, Field);

            //Data
            if (!string.IsNullOrEmpty(Data))
            {
                byte[] converterValue = Encoding.UTF8.GetBytes(Data);
                Array.Resize(ref converterValue, length);
                m_ListdataStream.AddRange(converterValue);
            }            
        }

        /// <summary>
        /// This method will UnPack any datatype 
        /// </summary>

        public char UnPackChar()
        {

            // The char is read from the one byte that PackChar with Size 1 writes.
            cRet = (char)m_dataStream[m_StartPos];
            m_StartPos += 1;

            return cRet;
        }

        public string UnPackString(int Size)
        {

            sRet = null;
            // Reads a fixed-width field at the cursor. Trailing whitespace is trimmed first, then
            // trailing NULs. For example, 41 42 00 00 00 gives "AB". If fewer than Size bytes
            // remain, null is returned and the cursor stays put.
            if (m_dataStream.Length >= m_StartPos + Size)
            {
                sRet = Encoding.UTF8.GetString(m_dataStream, m_StartPos, Size);
                m_StartPos += Size;
            }
            if (sRet != null)
            {
                sRet = sRet.TrimEnd();
                return sRet.TrimEnd('\0');
            }
            else
                return sRet;
        }
        public int UnPackInt(FieldList ObjField)
        {
            iRet = 0;
            if (ObjField.m_IsSwapAllowed == "Y")
            {

                // The swap happens in the buffer before the length check, as a read of four bytes
                // at the cursor.
                SwapData(4);
            }


            if ((m_dataStream.Length - m_StartPos) >= 4)
            {
                iRet = BitConverter.ToInt32(m_dataStream, m_StartPos);

                m_StartPos += 4;
            }

            return iRet;
        }

        public long UnPackLong(FieldList ObjField)
        {

            lRet = 0;
            if (ObjField.m_IsSwapAllowed == "Y")
            {

                // Swaps eight bytes: this field is read as the eight bytes PackLong writes.
                SwapData(8);
            }



            // Reads the eight bytes PackLong wrote; with fewer left it returns 0 without moving.
            if ((m_dataStream.Length - m_StartPos) >= 8)
            {
                lRet = BitConverter.ToInt64(m_dataStream, m_StartPos);
                m_StartPos += 8;
            }

            return lRet;
        }

        public float UnPackFloat()
        {
            fRet = 0;

            if ((m_dataStream.Length - m_StartPos) >= 4)
            {
                fRet = BitConverter.ToSingle(m_dataStream, m_StartPos);
                m_StartPos += 4;
            }

            return fRet;
        }

        public double UnPackDouble()
        {
            dRet = 0;
            if ((m_dataStream.Length - m_StartPos) >= 8)
            {
                dRet = BitConverter.ToDouble(m_dataStream, m_StartPos);
                m_StartPos += 8;
            }

            return dRet;
        }    

        public long UnPackLongLong(FieldList ObjField)
        {
            lRet = 0;
            if (ObjField.m_IsSwapAllowed == "Y")
            {

                SwapData(8);
            }


            if ((m_dataStream.Length - m_StartPos) >= 8)
            {
                lRet = BitConverter.ToInt64(m_dataStream, m_StartPos);
                m_StartPos += 8;
            }

            return lRet;
        }

        public short UnPackShort(FieldList ObjField)
        {
            _shortRet = 0;
            if (ObjField.m_IsSwapAllowed == "Y")
            {

                SwapData(2);
            }


            if ((m_dataStream.Length - m_StartPos) >= 2)
            {
                _shortRet = BitConverter.ToInt16(m_dataStream, m_StartPos);
                m_StartPos += 2;
            }

            return _shortRet;
        }

        /// <summary>
        /// Returns two bytes as hyphen-separated hex, so bytes 1A 2B give "1A-2B".
        /// </summary>
        public string UnPackHex(FieldList ObjField)
        {
            sRet = null;
            if (ObjField.m_IsSwapAllowed == "Y")
            {

                SwapData(2);
            }


            if ((m_dataStream.Length - m_StartPos) >= 2)
            {
                sRet = BitConverter.ToString(m_dataStream, m_StartPos, 2);
                m_StartPos += 2;
            }

            return sRet;
        }

        public UInt16 UnPackUShort(FieldList ObjField)
        {
            u16Ret = 0;
            if (ObjField.m_IsSwapAllowed == "Y")
            {

                SwapData(2);
            }


            if ((m_dataStream.Length - m_StartPos) >= 2)
            {
                u16Ret = BitConverter.ToUInt16(m_dataStream, m_StartPos);
                m_StartPos += 2;
            }

            return u16Ret;
        }
        
        public string UnPackDynamicString(FieldList ObjField)
        {
            sRet = null;
            short length = 0;

            // The two-byte prefix is read with the field's swap flag, matching PackDynamicString.
            length = UnPackShort(ObjField);

            // A zero or negative prefix returns null after only the prefix has been consumed.
            if (length > 0)
            {
                // The read is limited to Size bytes. The cursor advances only by the bytes read,
                // so any longer data stays ahead of the next read.
                if (ObjField.Size > 0 && ObjField.Size < length)
                {
                    length = (short)ObjField.Size;
                }

                // If the stated length runs past the buffer, null is returned and only the prefix
                // has been consumed.
                if (m_dataStream.Length >= m_StartPos + length)
                {
                    sRet = Encoding.UTF8.GetString(m_dataStream, m_StartPos, length);
                    m_StartPos += length;
                }
            }

            if (sRet != null)
            {
                sRet = sRet.TrimEnd();
                return sRet.TrimEnd('\0');
            }
            else
                return sRet;
        }

        public string UnPackString(int Size, DataPacker objData)
        {
            sRet = null;

            try
            {


                // Reads Size bytes from objData at objData's cursor, but advances this instance's
                // cursor, not objData's.
                if (objData.DataStream.Length >= objData.StartPosition + Size)
                {
                    byte[] myData = new byte[Size];

                    Buffer.BlockCopy(objData.DataStream, objData.StartPosition, myData, 0, Size);

                    sRet = Encoding.UTF8.GetString(myData);
                    m_StartPos += Size;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged, and null is returned.
                Log4FenbeNor.LogError(ex.ToString());
            }
            if (sRet != null)
            {
                sRet = sRet.TrimEnd();
                return sRet.TrimEnd('\0');
            }
            else
                return sRet;
        }

        public string UnPackString(int Size, DataPacker objData, int lOffset)
        {
            sRet = null;


            // Reads at the absolute offset lOffset in objData and moves no cursor.
            if (objData.DataStream.Length >= lOffset + Size)
            {
                byte[] myData = new byte[Size];

                Buffer.BlockCopy(objData.DataStream, lOffset, myData, 0, Size);

                sRet = Encoding.UTF8.GetString(myData);
            }
            if (sRet != null)
            {
                sRet = sRet.TrimEnd();
                return sRet.TrimEnd('\0');
            }
            else
                return sRet;
        }

        //Return short from a DataPacker. Increment the Start Position
        //Used in cases where the packed data is not in the same sequence as the Unpack sequence
        public short UnPackShort(DataPacker objData)
        {
            _shortRet = 0;


            // Reads at objData's cursor without a swap and advances this instance's cursor by 2.
            if ((objData.DataStream.Length - objData.StartPosition) >= 2)
            {
                _shortRet = BitConverter.ToInt16(objData.DataStream, objData.StartPosition);
                m_StartPos += 2;
            }

            return _shortRet;
        }

        //Return short from a DataPacker. 
        //Used in cases where the packed data is not in the same sequence as the Unpack sequence
        public short UnPackShort(DataPacker Data, int Offset)
        {
            _shortRet = 0;


            // The check uses the bytes left after Data's cursor, but the copy starts at the
            // absolute Offset. For example, with length 10, cursor 4 and Offset 3, 6 >= 5 passes
            // and bytes 3 and 4 are read. No cursor moves and no swap is applied.
            if ((Data.DataStream.Length - Data.StartPosition) >= (2 + Offset))
            {
                byte[] ShortArray = new byte[2];
                Buffer.BlockCopy(Data.DataStream, Offset, ShortArray, 0, 2);
                _shortRet = BitConverter.ToInt16(ShortArray, 0);
            }

            return _shortRet;
        }

        //Return Long from a DataPacker. Increment the Start Position
        //Used in cases where the packed data is not in the same sequence as the Unpack sequence
        public long UnPackLong(DataPacker objData)
        {

            lRet = 0;


            // Reads four bytes as an Int32 and widens the value to long; this instance's cursor
            // advances by 4.
            if ((objData.DataStream.Length - objData.StartPosition) >= 4)
            {
                lRet = BitConverter.ToInt32(objData.DataStream, objData.StartPosition);
                m_StartPos += 4;
            }

            return lRet;
        }

        //Return Long Long from a DataPacker. Increment the Start Position
        //Used in cases where the packed data is not in the same sequence as the Unpack sequence
        public long UnPackLongLong(DataPacker objData)
        {

            lRet = 0;


            if ((objData.DataStream.Length - objData.StartPosition) >= 8)
            {
                // Reads eight bytes at objData's cursor, without a swap, and advances this
                // instance's cursor.
                lRet = BitConverter.ToInt64(objData.DataStream, objData.StartPosition);
                m_StartPos += 8;
            }

            return lRet;
        }
    
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FenbeNor.DataLayer;
using FenbeNor.MessageFormatter;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.MarketDetails;
using Xunit;
using Cache = FenbeNor.CacheManager.CacheManager;

namespace FenbeNor.Tests
{
    public class MessageFormatterTests
    {
        // The templates in the form APIParser reads from CFG\DataSource\AppInterface.xml: the AppHeader,
        // a price request with a nested sequence, and a price field scaled by its conversion factor.
        const string Templates = @"<AppInterface>
  <template templateName=""AppHeader"" ID=""1"" Version=""1.0"" Swap=""Y"" MaxBuffSize=""1024"">
    <Property ClassID=""AppHeader"" FieldID=""AppMsgType"" DataType=""String"" Size=""8"" Presence=""Y"" Version=""1.0"" />
    <Property ClassID=""AppHeader"" FieldID=""MsgLength"" DataType=""Long"" Size=""4"" IsSwapAllowed=""Y"" Presence=""Y"" Version=""1.0"" />
    <Property ClassID=""AppHeader"" FieldID=""APIVersions"" DataType=""String"" Size=""4"" Presence=""Y"" Version=""1.0"" />
    <Property ClassID=""AppHeader"" FieldID=""Filler"" DataType=""String"" Size=""1"" Presence=""Y"" Version=""1.0"" />
    <Property ClassID=""AppHeader"" FieldID=""ResponseCode"" DataType=""Long"" Size=""4"" IsSwapAllowed=""Y"" Presence=""Y"" Version=""1.0"" />
  </template>
  <template templateName=""PRICQRYQ"" ID=""2"" Version=""1.0"" Swap=""Y"" MaxBuffSize=""4096"">
    <TemplateRef HeaderRefName=""AppHeader"" />
    <Property ClassID=""MarketDetails.MarketInfoRequest"" FieldID=""CIFCode"" DataType=""String"" Size=""2"" Presence=""Y"" Version=""1.0"" />
    <Property ClassID=""MarketDetails.MarketInfoRequest"" FieldID=""RequestType"" DataType=""String"" Size=""1"" Presence=""Y"" Version=""1.0"" />
    <Property ClassID=""MarketDetails.MarketInfoRequest"" FieldID=""TransDate"" DataType=""Long"" Size=""4"" IsSwapAllowed=""Y"" Presence=""Y"" Version=""1.0"" />
    <Property ClassID=""MarketDetails.MarketInfoRequest"" FieldID=""TransTime"" DataType=""LongLong"" Size=""8"" IsSwapAllowed=""Y"" Presence=""Y"" Version=""1.0"" />
    <Sequence ClassID=""MarketDetails.MarketInfoRequest"" FieldID=""NoOfProducts"" DataType=""Short"" Size=""2"" IsSwapAllowed=""Y"" AddList=""AddProductList"" Presence=""Y"" Version=""1.0"">
      <Property ClassID=""MarketDetails.ProductRequest"" FieldID=""ExDestination"" DataType=""String"" Size=""4"" Presence=""Y"" Version=""1.0"" />
      <Property ClassID=""MarketDetails.ProductRequest"" FieldID=""Product"" DataType=""String"" Size=""2"" Presence=""Y"" Version=""1.0"" />
      <Sequence ClassID=""MarketDetails.ProductRequest"" FieldID=""NoOfSymbols"" DataType=""Short"" Size=""2"" IsSwapAllowed=""Y"" AddList=""AddSymbolList"" Presence=""Y"" Version=""1.0"">
        <Property ClassID=""MarketDetails.StockRequest"" FieldID=""UniqueSymbol"" DataType=""DynamicString"" Size=""0"" IsSwapAllowed=""Y"" Presence=""Y"" Version=""1.0"" />
      </Sequence>
    </Sequence>
  </template>
  <template templateName=""CKTLIMIT"" ID=""3"" Version=""1.0"" Swap=""Y"" MaxBuffSize=""1024"">
    <Property ClassID=""MarketDetails.CircutFilter"" FieldID=""LowerCktLimit"" DataType=""LongLong"" Size=""8"" IsSwapAllowed=""Y"" ConversionFactor=""10000"" Presence=""Y"" Version=""1.0"" />
  </template>
</AppInterface>";

        static APIParser LoadParser()
        {
            string folder = Path.Combine(Path.GetTempPath(), "mf" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "AppInterface.xml");
            File.WriteAllText(file, Templates);
            APIParser parser = new APIParser();
            parser.APIFilename = file;
            parser.ReloadParser();
            return parser;
        }

        static MarketInfoRequest PriceRequest()
        {
            MarketInfoRequest request = new MarketInfoRequest { CIFCode = "ES", RequestType = "7", TransDate = 20131111, TransTime = 95621, NoOfProducts = 2 };
            string[][] symbols = { new[] { "ACME", "GLOBEX" }, new[] { "NIFTY" } };
            string[] products = { "EQ", "FO" };
            for (int i = 0; i < 2; i++)
            {
                ProductRequest product = new ProductRequest { ExDestination = "NSE", Product = products[i], NoOfSymbols = (short)symbols[i].Length };
                foreach (string symbol in symbols[i])
                    product.AddSymbolList(new StockRequest { UniqueSymbol = symbol });
                request.AddProductList(product);
            }
            return request;
        }

        // Packs the request as the Adaptor does: the AppHeader and the request under its class key.
        static byte[] Pack(APIParser parser, MarketInfoRequest request, bool compress)
        {
            APIParser.ObjectData["AppHeader"] = new AppHeader { AppMsgType = "PRICQRYQ", APIVersions = "1.0" };
            APIParser.ObjectData["MarketDetails.MarketInfoRequest"] = request;
            DataPacker packer = new DataPacker();
            parser.PackData(APIParser.ObjectData, "PRICQRYQ", ref packer, compress);
            return packer.DataStreamList.ToArray();
        }

        // Unpacks the AppHeader as the Adaptor does; the packer is left at the start of the body.
        static AppHeader UnpackHeader(APIParser parser, DataPacker packer)
        {
            BaseObject response = new Response();
            parser.UnPackHeader(packer, ref response, "AppHeader");
            return (AppHeader)((Response)response).GetRespObjectFromList(0);
        }

        static void AssertSameRequest(MarketInfoRequest expected, MarketInfoRequest actual)
        {
            Assert.Equal(expected.CIFCode, actual.CIFCode);
            Assert.Equal(expected.RequestType, actual.RequestType);
            Assert.Equal(expected.TransDate, actual.TransDate);
            Assert.Equal(expected.TransTime, actual.TransTime);
            Assert.Equal(expected.NoOfProducts, actual.NoOfProducts);
            for (int i = 0; i < expected.NoOfProducts; i++)
            {
                ProductRequest want = (ProductRequest)expected.GetObjectFromList(i), got = (ProductRequest)actual.GetObjectFromList(i);
                Assert.Equal(want.ExDestination, got.ExDestination);
                Assert.Equal(want.Product, got.Product);
                Assert.Equal(want.NoOfSymbols, got.NoOfSymbols);
                Assert.Equal(want.StockObjects.Select(s => s.UniqueSymbol), got.StockObjects.Select(s => s.UniqueSymbol));
            }
        }

        [Fact]
        public void A_packed_request_unpacks_to_the_same_object_behind_its_app_header()
        {
            APIParser parser = LoadParser();
            Cache.AppHeaderSize = parser.GetAppHeaderSize();
            Assert.Equal(21, Cache.AppHeaderSize);

            MarketInfoRequest request = PriceRequest();
            byte[] wire = Pack(parser, request, false);

            // Header: type (8), MsgLength big-endian = the whole message, API version (4), filler, response code.
            Assert.Equal("PRICQRYQ", System.Text.Encoding.ASCII.GetString(wire, 0, 8));
            Assert.Equal(new byte[] { 0, 0, 0, (byte)wire.Length }, wire.Skip(8).Take(4));

            DataPacker packer = new DataPacker { DataStream = (byte[])wire.Clone() };
            AppHeader header = UnpackHeader(parser, packer);
            Assert.Equal("PRICQRYQ", header.AppMsgType);
            Assert.Equal(wire.Length, header.MsgLength);
            Assert.Equal(21, packer.StartPosition);

            MarketInfoRequest copy = new MarketInfoRequest();
            BaseObject target = copy;
            parser.UnPackData(packer, ref target, header.AppMsgType);
            AssertSameRequest(request, copy);
            Assert.Equal(wire.Length, packer.StartPosition);
        }

        [Fact]
        public void A_compressed_body_inflates_to_the_same_bytes_as_the_Adaptor_reads_it()
        {
            APIParser parser = LoadParser();
            Cache.AppHeaderSize = parser.GetAppHeaderSize();
            MarketInfoRequest request = PriceRequest();
            byte[] plain = Pack(parser, request, false);
            byte[] wire = Pack(parser, request, true);

            DataPacker packer = new DataPacker { DataStream = wire };
            AppHeader header = UnpackHeader(parser, packer);
            Assert.Equal("Y", header.Filler);
            Assert.Equal(wire.Length, header.MsgLength);
            Assert.Equal(0x78, wire[21]); // zlib stream header

            byte[] body = new byte[packer.DataStream.Length - packer.StartPosition];
            Array.Copy(packer.DataStream, packer.StartPosition, body, 0, body.Length);
            byte[] inflated;
            new CompressionStramLib().DecompressData(body, out inflated);
            Assert.Equal(plain.Skip(21), inflated);

            packer.DataStream = inflated;
            packer.StartPosition = 0;
            MarketInfoRequest copy = new MarketInfoRequest();
            BaseObject target = copy;
            parser.UnPackData(packer, ref target, header.AppMsgType);
            AssertSameRequest(request, copy);

            // Data that is not zlib gives null, which the Adaptor logs as a decompression error.
            new CompressionStramLib().DecompressData(plain, out inflated);
            Assert.Null(inflated);
        }

        /// <summary>
        /// Two classes share the short name TranscationsQueryRequest (the query books' and the routed books'); the
        /// setters the objects cache by that name belong to whichever was made first, and a field of the other one
        /// (the routed order a market snapshot is asked for) is still read into it.
        /// </summary>
        [Fact]
        public void A_field_of_a_class_whose_short_name_another_class_shares_is_read_into_it()
        {
            APIParser parser = LoadParser();
            new TranscationsQueryRequest();
            Dictionary<string, PropertyAccessor> kept = Cache.SetterDictonary["TranscationsQueryRequest"];
            // The query books' class came first.
            Cache.SetterDictonary["TranscationsQueryRequest"] = typeof(TranscationsQueryRequest).GetProperties().ToDictionary(p => p.Name, p => new PropertyAccessor(typeof(TranscationsQueryRequest), p.Name));
            try
            {
                var field = new FieldList { ClassID = "Transactional.TranscationsQueryRequest", FieldID = "ParentOrderID", DataType = FieldDataTypes.String, Size = 20, Presence = "Y" };
                DataPacker packer = new DataPacker();
                packer.PackString("S3000001", 20);
                BaseObject read = new FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest();
                parser.UnPackField(ref read, field, new DataPacker { DataStream = packer.DataStreamList.ToArray() });
                Assert.Equal("S3000001", ((FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest)read).ParentOrderID);
            }
            finally
            {
                Cache.SetterDictonary["TranscationsQueryRequest"] = kept;
            }
        }

        [Fact]
        public void Prices_go_on_the_wire_multiplied_by_the_conversion_factor_and_come_back_divided()
        {
            APIParser parser = LoadParser();
            APIParser.ObjectData["MarketDetails.CircutFilter"] = new CircutFilter { LowerCktLimit = 101.25 };
            DataPacker packer = new DataPacker();
            parser.PackData(APIParser.ObjectData, "CKTLIMIT", ref packer);
            byte[] wire = packer.DataStreamList.ToArray();
            Assert.Equal(new byte[] { 0, 0, 0, 0, 0, 0x0F, 0x73, 0x14 }, wire); // 1012500

            BaseObject copy = new CircutFilter();
            parser.UnPackData(new DataPacker { DataStream = wire }, ref copy, "CKTLIMIT");
            Assert.Equal(101.25, ((CircutFilter)copy).LowerCktLimit);
        }

        [Fact]
        public void Numbers_are_big_endian_where_swap_is_allowed_and_in_machine_order_otherwise()
        {
            FieldList swap = new FieldList { IsSwapAllowed = "Y" }, plain = new FieldList { IsSwapAllowed = "N" };
            DataPacker packer = new DataPacker();
            packer.PackShort(0x0102, swap);
            packer.PackInt(0x01020304, swap);
            packer.PackLongLong(0x0102030405060708, swap);
            packer.PackLong(0x0102030405060708, swap);
            packer.PackInt(0x01020304, plain);
            byte[] wire = packer.DataStreamList.ToArray();
            Assert.Equal(new byte[] { 1, 2, 1, 2, 3, 4, 1, 2, 3, 4, 5, 6, 7, 8, 1, 2, 3, 4, 5, 6, 7, 8, 4, 3, 2, 1 }, wire);

            DataPacker reader = new DataPacker { DataStream = wire };
            Assert.Equal(0x0102, reader.UnPackShort(swap));
            Assert.Equal(0x01020304, reader.UnPackInt(swap));
            Assert.Equal(0x0102030405060708, reader.UnPackLongLong(swap));
            Assert.Equal(0x0102030405060708, reader.UnPackLong(swap));
            Assert.Equal(0x01020304, reader.UnPackInt(plain));
            // At the end of the buffer a number reads as 0 and the position stays.
            Assert.Equal(0, reader.UnPackInt(plain));
            Assert.Equal(wire.Length, reader.StartPosition);
        }

        [Fact]
        public void Strings_are_cut_or_zero_padded_to_their_size_and_dynamic_strings_carry_their_length()
        {
            FieldList dynamic = new FieldList { IsSwapAllowed = "Y", Size = 4 };
            DataPacker packer = new DataPacker();
            packer.PackString("NSE", 4);
            packer.PackString("GLOBEX", 4);
            packer.PackDynamicString("ABCDEF", dynamic);
            packer.PackDynamicString("", dynamic);
            packer.PackChar('B', 1);
            packer.PackChar('S', 1);
            byte[] wire = packer.DataStreamList.ToArray();
            Assert.Equal(new byte[] { 78, 83, 69, 0, 71, 76, 79, 66, 0, 4, 65, 66, 67, 68, 0, 0, 66, 83 }, wire);

            DataPacker reader = new DataPacker { DataStream = wire };
            Assert.Equal("NSE", reader.UnPackString(4));
            Assert.Equal("GLOB", reader.UnPackString(4));
            Assert.Equal("ABCD", reader.UnPackDynamicString(dynamic));
            Assert.Null(reader.UnPackDynamicString(dynamic));
            Assert.Equal(new[] { 'B', 'S' }, new[] { reader.UnPackChar(), reader.UnPackChar() });
            // A fixed string longer than what is left gives null and leaves the position alone.
            reader.StartPosition = 12;
            Assert.Null(reader.UnPackString(8));
            Assert.Equal(12, reader.StartPosition);
        }
    }
}

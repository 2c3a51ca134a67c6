/*
 * Builds a two-model domain of orders and stores, then checks that Domain turns a model into a
 * SELECT column list and turns a row of column values back into an object, including the store
 * nested in each order. The other tests check the barcode check digit and the defaults an order
 * fills in.
 */
using System.Collections.Generic;
using OrderingApp.Library.Common;
using OrderingApp.Library.Data;
using OrderingApp.Library.Model;
using Xunit;

namespace Enterprise.Tests
{
    public class OrderingLibraryTests
    {
        /// <summary>
        /// Order maps to alias o and Store to s, and ignore takes a type's full name.
        /// </summary>
        private static Domain NewDomain(string ignore = null)
        {
            var order = new Model(typeof(Order))
            {
                Table = "o",
                Ignore = ignore,
                Mappings = new List<Mapping> { new Mapping("Number", "OrderNumber"), new Mapping("MachineId", "Machine") }
            };
            var store = new Model(typeof(Store)) { Table = "s", Mappings = new List<Mapping> { new Mapping("Name", "StoreName") } };
            return new Domain { Models = new List<Model> { order, store } };
        }

        [Fact]
        public void SelectJoinsNestedModelColumnsAndLeavesOutIgnoredTypes()
        {
            var domain = NewDomain();
            // Columns are written as alias.[column]. Machine comes before OrderNumber even though
            // the Number mapping is listed first, and the store's column follows.
            Assert.Equal("o.[Machine],o.[OrderNumber],s.[StoreName]", domain.Select(domain.Find(typeof(Order))));

            var ignoring = NewDomain(typeof(Store).FullName);
            // Ignoring Store by its full name drops s.[StoreName].
            Assert.Equal("o.[Machine],o.[OrderNumber]", ignoring.Select(ignoring.Find(typeof(Order))));

            Assert.Equal("*", domain.Select(null));
        }

        [Fact]
        public void CreateBuildsAnObjectFromARowOfColumnValues()
        {
            var domain = NewDomain();
            var row = new Dictionary<string, object> { { "Machine", "M1" }, { "OrderNumber", 42 }, { "StoreName", "Central" } };

            var order = domain.Create<Order>(domain.Find(typeof(Order)), row);

            Assert.Equal("M1", order.MachineId);
            Assert.Equal(42, order.Number);
            Assert.Equal("Central", order.Store.Name);

            // A second Order model that maps only DeviceId is placed first, and the nested store
            // is still filled from the Store model's column.
            var deviceFirst = new Model(typeof(Order)) { Mappings = new List<Mapping> { new Mapping("DeviceId", "Device") } };
            domain = new Domain { Models = new List<Model> { deviceFirst, domain.Find(typeof(Store)) } };
            order = domain.Create<Order>(deviceFirst, new Dictionary<string, object> { { "Device", "D1" }, { "StoreName", "Central" } });
            Assert.Equal(("D1", "Central"), (order.DeviceId, order.Store.Name));
        }

        [Fact]
        public void BarcodeCheckDigitIsTheEan13CheckDigit()
        {
            // EAN-13 weights the twelve digits 1,3,1,3 from the left: 4+0+0+18+3+24+1+9+3+9+9+9 =
            // 89, and 10 - 9 = 1.
            Assert.Equal(1, Base.BarcodeCheckDigit("400638133393"));
            Assert.Equal(7, Base.BarcodeCheckDigit("590123412345"));
            Assert.Null(Base.BarcodeCheckDigit("40063813339X"));
            Assert.Null(Base.BarcodeCheckDigit("  "));
        }

        [Fact]
        public void OrderSetDefaultsFillsMachineDateAndType()
        {
            var order = new Order();
            order.SetDefaults();

            Assert.Equal("Add-ons", order.MachineId);
            Assert.Equal(1, order.OrderType.Id);
            Assert.True(order.UnloadedOn > System.DateTime.Now.AddMinutes(-1));
        }
    }
}

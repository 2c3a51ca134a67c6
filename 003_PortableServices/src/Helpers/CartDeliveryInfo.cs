/*
 * Holds the delivery and checkout details for one cart as plain settable properties: who receives
 * it and where, how to reach them, the chosen city group and branch, a requested time as separate
 * hour and minute values, payment and order type, and the result of a bill operation.
 */
using PortableServices.BonusService;
using ValsaVik.Business.Library.Integration.Jaldaria;
using ValsaVik.Business.Library.Model.Framework.Owner;


namespace PortableServices.Helpers
{
    public class CartDeliveryInfo
    {
        public int UserId { get; set; }
        public string Uid { get; set; }
        public string Name { get; set; }
        public string Street { get; set; }
        public string Block { get; set; }
        public string Appartment { get; set; }
        public string Entrance { get; set; }
        public string Floor { get; set; }
        public string EntranceCode { get; set; }
        public string Phone { get; set; }
        public string DiscountCard { get; set; }
        public string Email { get; set; }
        public BranchGroup City { get; set; }
        public Branch Restaurant { get; set; }
        public int Hour { get; set; }
        public int Minutes { get; set; }
        public string PersonsNumber { get; set; }        
        /// <summary>
        /// A new instance starts as a cash-paid delivery order until these two defaults are
        /// overwritten.
        /// </summary>
        public PayType PaymentType { get; set; } = PayType.Cash;
        public string Comment { get; set; }
        public OrderType OrderType { get; set; } = OrderType.Delivery;
        public BillOperationResult BillOperationResult { get; set; }
        
    }

}

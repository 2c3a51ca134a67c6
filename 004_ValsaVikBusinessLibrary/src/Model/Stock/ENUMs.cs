using System;
using System.Runtime.Serialization;

using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Stock
{		
	/// <summary>
	/// Document type enum.
	/// </summary>
	[DataContract]
	public enum DocumentActionType
	{
		/// <summary>
		/// none
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "none")]
		None = 0,
		/// <summary>
		/// income
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "income")]
		Income = 1,
		/// <summary>
		/// outcome
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "outcome")]
		Outcome = 2,
		/// <summary>
		/// check
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "check")]
		Check = 3,
		/// <summary>
		/// transfer
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "transfer")]
		Transfer = 4,
		/// <summary>
		/// reevaluation
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "reevaluation")]
		Reevaluation = 5,
		/// <summary>
		/// order
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "order")]
		Order = 6,
		/// <summary>
		/// inventory
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "inventory")]
		Inventory = 7,
		/// <summary>
		/// calculation
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "calculation")]
		Calculation = 8,
		/// <summary>
		/// payment
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "payment")]
		Payment = 9,
		/// <summary>
		/// PO (online)
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "ordertosupplier")]
		OrderToSupplier = 10
	}

	[DataContract]
	/// <summary>
	/// Document operation type enum.
	/// </summary>
	public enum DocumentOperationType
	{
		/// <summary>
		/// 1 - regular income
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "income regular")]
		IncomeRegular = 1,
		/// <summary>
		/// 2 - regular outcome
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "outcome regular")]
		OutcomeRegular = 2,
		/// <summary>
		/// 3 - regular inventory
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "inventory regular")]
		InventoryRegular = 3,
		/// <summary>
		/// 4 - regular return
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "return regular")]
		ReturnRegular = 4,
		/// <summary>
		/// 5 - outcome write-off
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "outcome write-off")]
		OutcomeWriteOff = 5,
		/// <summary>
		/// 6 - outcome calculation
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "outcome calculation")]
		OutcomeCalculation = 6,
		/// <summary>
		/// 7 - online order
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "online order")]
		OrderOnline = 7,
		/// <summary>
		/// 8 - payment income
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "payment income")]
		PaymentIncome = 8,
		/// <summary>
		/// 9 - payment outcome
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "payment outcome")]
		PaymentOutcome = 9
	}

	/// <summary>
	/// Article type enum.
	/// </summary>
	[DataContract]
	[Flags]
	public enum ArticleActionType
	{
		/// <summary>
		/// 0 - none
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "none")]
		None = 0,
		/// <summary>
		/// 1 - product
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "product")]
		Product = 1 << 0,
		/// <summary>
		/// 2 - composite in
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "composite in")]
		CompositeIn = 1 << 1,
		/// <summary>
		/// 4 - composite out
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "composite out")]
		CompositeOut = 1 << 2,
		/// <summary>
		/// 8 - service
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "service")]
		Service = 1 << 3,
		/// <summary>
		/// 16 - gift card
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "gift card")]
		Giftcard = 1 << 4
	}

	/// <summary>
	/// Article measure type.
	/// </summary>
	[DataContract]
	public enum ArticleMeasureType
	{
		/// <summary>
		/// 0 - undefined
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "undefined")]
		Undefined = 0,
		/// <summary>
		/// 1 - piece 
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "piece")]
		Piece = 1,
		/// <summary>
		/// 2 - weighted
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "weighted")]
		Weighted = 2,
	}

	[DataContract]
	[Flags]
	public enum DepotActionType
	{
		[EnumMember]
		[FieldCategory(Name = "none")]
		None = 0,
		[EnumMember]
		[FieldCategory(Name = "pricelist")]
		Pricelist = 1 << 0,
		[EnumMember]
		[FieldCategory(Name = "document")]
		Document = 1 << 1
	}

	[DataContract]
	public enum MarkDocumentType
	{
		[EnumMember]
		[FieldCategory(Name = "undefined")]
		Undefined = 0,
		[EnumMember]
		[FieldCategory(Name = "outcome print fiscal")]
		OutcomePrintFiscal = 1,
		[EnumMember]
		[FieldCategory(Name = "outcome print non-fiscal")]
		OutcomePrintNonFiscal = 2
	}

	/// <summary>
	/// Write-off option - fifo/lifo.
	/// </summary>
	[DataContract]
	public enum WriteOffType
	{
		/// <summary>
		/// First input first output
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "fifo")]
		Fifo = 0,
		/// <summary>
		/// Last input first output
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "lifo")]
		Lifo = 1
	}

	/// <summary>
	/// Split actions.
	/// </summary>
	[DataContract]
	public enum SplitActionType
	{
		/// <summary>
		/// none (not split)
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "none", Type = typeof(string))]
		None = 0,
		/// <summary>
		/// VAT rate
		/// </summary>
		[EnumMember]
		[FieldCategory(Name = "VAT", Type = typeof(decimal))]
		Vat = 1,
		[EnumMember]
		[FieldCategory(Name = "size", Type = typeof(string))]
		Size = 2,
		[EnumMember]
		[FieldCategory(Name = "color", Type = typeof(string))]
		Color = 3,
		[EnumMember]
		[FieldCategory(Name = "model", Type = typeof(string))]
		Model = 4,
		[EnumMember]
		[FieldCategory(Name = "promotion", Type = typeof(string))]
		Promotion = 5,
		[EnumMember]
		[FieldCategory(Name = "group", Type = typeof(string))]
		Group = 6,
		[EnumMember]
		[FieldCategory(Name = "dish", Type = typeof(string))]
		Dish = 7,
		[EnumMember]
		[FieldCategory(Name = "topping", Type = typeof(string))]
		Topping = 8,
		[EnumMember]
		[FieldCategory(Name = "sauce", Type = typeof(string))]
		Sauce = 9,
		[EnumMember]
		[FieldCategory(Name = "modifier", Type = typeof(string))]
		Modifier = 10,
		[EnumMember]
		[FieldCategory(Name = "service", Type = typeof(string))]
		Service = 11,
		[EnumMember]
		[FieldCategory(Name = "available company options", Type = typeof(string))]
		AvailThisCompanyOptions = 12,
		[EnumMember]
		[FieldCategory(Name = "available current options", Type = typeof(string))]
		AvailCurrentOptions = 13
	}

	[DataContract]
	public enum SplitDocumentType
	{
		[EnumMember]
		[FieldCategory(Name = "none")]
		None = 0,
		[EnumMember]
		[FieldCategory(Name = "shift")]
		Shift = 1,
		[EnumMember]
		[FieldCategory(Name = "inventory")]
		Inventory = 2,
		[EnumMember]
		[FieldCategory(Name = "bill")]
		Bill = 3,
		[EnumMember]
		[FieldCategory(Name = "calculation")]
		Calculation = 4
	}
}

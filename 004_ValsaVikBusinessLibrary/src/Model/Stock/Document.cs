/*
 * Models a stock document, such as an income, outcome, check or payment, with its owner links,
 * depots, article, totals, version bytes and child lots, payoffs, groups, marks and orders.
 * GetNaturalKeys builds uppercase lookup keys from the organisation plus the action type and code
 * or number, or plus the article. Validate checks that the action type and operation type fit
 * together, and for checks it also fills in a missing operation type, so it changes the entity as
 * well as reporting on it. SetDefaults stamps the load time, turns null amounts into 0 and gives
 * lots and payoffs without a code a free numeric code. Except for payments, it also replaces the
 * header sums with lot totals, which Finance then turns into a signed amount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Model.Framework.Owner;
using ValsaVik.Business.Library.Model.Framework.Security;

namespace ValsaVik.Business.Library.Model.Stock
{
    /// <summary>
    /// EmitDefaultValue = false on each member keeps null and default values out of the serialized
    /// form. DatabaseMapping names the stored procedure tied to this entity.
    /// </summary>
    [DataContract]
    [DisplayName( "Document" )]
    [DatabaseMapping( StoredProcedure = "[Stock.Flow].[Document.Action]" )]
    public class Document : GenericEntity
    {
        /// <summary>
        /// The id, code, version and entityActionType backing fields are not declared in this
        /// class, so they come from the base class hierarchy; these four properties only forward to
        /// them.
        /// </summary>
        [DataMember( EmitDefaultValue = false )]
        [DatabaseColumn( IsIdentity = true, Name = "DocumentId" )]
        [DisplayName( "Document id" )]
        [UndefinedValues( ConstantType.GuidEmpty )]
        public Guid? Id
        {
            get { return id; }
            set { id = value; }
        }

        [DataMember( EmitDefaultValue = false )]
        [DisplayName( "Document organisation" )]
        [UndefinedValues( ConstantType.NullReference )]
        public Organisation Organisation { get; set; }

        [DataMember( EmitDefaultValue = false )]
        [DisplayName( "Document employee" )]
        [UndefinedValues( ConstantType.NullReference )]
        public Employee Employee { get; set; }

        [DataMember( EmitDefaultValue = false )]
        [DatabaseColumn( Prefix = "DocumentPerson", BlockPrefix = typeof( Emplacement ) )]
        [DisplayName( "Document person" )]
        [UndefinedValues( ConstantType.NullReference )]
        public Person Person { get; set; }

        [DataMember( EmitDefaultValue = false )]
        [DisplayName( "Document contractor" )]
        [UndefinedValues( ConstantType.NullReference )]
        public Contractor Contractor { get; set; }

        [DataMember( EmitDefaultValue = false )]
        [DatabaseColumn( BlockPrefix = typeof( Organisation ) )]
        [DisplayName( "Document branch" )]
        [UndefinedValues( ConstantType.NullReference )]
        public Branch Branch { get; set; }

        /// <summary>
        /// CreditDepot and DebitDepot share the Depot type; only their Prefix values, Credit and
        /// Debit, tell their columns apart.
        /// </summary>
        [DataMember( EmitDefaultValue = false )]
        [DatabaseColumn( Prefix = "Credit", BlockPrefix = typeof( Organisation ) )]
        [DisplayName( "Document credit depot" )]
        [UndefinedValues( ConstantType.NullReference )]
        public Depot CreditDepot { get; set; }

        [DataMember( EmitDefaultValue = false )]
        [DatabaseColumn( Prefix = "Debit", BlockPrefix = typeof( Organisation ) )]
        [DisplayName( "Document debit depot" )]
        [UndefinedValues( ConstantType.NullReference )]
        public Depot DebitDepot { get; set; }

        [DataMember( EmitDefaultValue = false )]
        [DatabaseColumn( Prefix = "DocumentArticle", BlockPrefix = typeof( Organisation ) )]
        [DisplayName( "Document article" )]
        [UndefinedValues( ConstantType.NullReference )]
        public Article Article { get; set; }

        [DataMember( EmitDefaultValue = false )]
        [DatabaseColumn( Name = "DocumentLotId" )]
        [DisplayName( "Document lot id" )]
        public Guid? LotId { get; set; }

        /// <summary>
        /// Non-nullable, so some value is always present. GetNaturalKeys skips the code and number
        /// keys when it is None, and Validate checks only Income, Outcome, Check and Payment, so
        /// any other value passes with no items.
        /// </summary>
        [DataMember( EmitDefaultValue = false )]
        [DatabaseColumn( Name = "DocumentActionType" )]
        [DisplayName( "Document action type" )]
        public DocumentActionType DocumentActionType { get; set; }

        /// <summary>
        /// Validate allows null for Income and Outcome, fills it in as OutcomeRegular for Check and
        /// rejects it for Payment. Finance treats null on an Outcome as an amount of 0.
        /// </summary>
        [DataMember( EmitDefaultValue = false )]
        [DatabaseColumn( Name = "DocumentOperationType" )]
        [DisplayName( "Document operation type" )]
        public DocumentOperationType? DocumentOperationType { get; set; }

        [DataMember( EmitDefaultValue = false )]
        [DatabaseColumn( Name = "DocumentCode" )]
        [DisplayName( "Document code" )]
        [UndefinedValues( ConstantType.GuidEmpty )]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        [DataMember( EmitDefaultValue = false )]
        [DatabaseColumn( Name = "DocumentNumber" )]
        [DisplayName( "Document number" )]
        public string Number { get; set; }

        [DataMember( EmitDefaultValue = false )]
        [DatabaseColumn( Name = "DocumentLoadedOn" )]
        [DisplayName( "Document loaded on" )]
        public DateTimeOffset? LoadedOn { get; set; }

        [DataMember( EmitDefaultValue = false )]
        [DatabaseColumn( Name = "DocumentCreatedOn" )]
        [DisplayName( "Document created on" )]
        public DateTimeOffset? CreatedOn { get; set; }

        [DataMember( EmitDefaultValue = false )]
        [DatabaseColumn( Name = "DocumentApprovedOn" )]
        [DisplayName( "Document approved on" )]
        [UndefinedValues( ConstantType.NullReference )]
        public DateTimeOffset? ApprovedOn { get; set; }

        /// <summary>
        /// Payments keep the header sums below as supplied, with null turned into 0. For every
        /// other action type, SetDefaults overwrites them with totals over Lots.
        /// </summary>
        [DataMember( EmitDefaultValue = false )]
        [DatabaseColumn( Name = "DocumentQuantity" )]
        [DisplayName( "Document quantity" )]
        [UndefinedValues( ConstantType.NullReference )]
        public decimal? Quantity { get; set; }

        [DataMember( EmitDefaultValue = false )]
        [DatabaseColumn( Name = "DocumentCreditSum" )]
        [DisplayName( "Document credit sum" )]
        [UndefinedValues( ConstantType.NullReference )]
        public decimal? CreditSum { get; set; }

        [DataMember( EmitDefaultValue = false )]
        [DatabaseColumn( Name = "DocumentCreditVatSum" )]
        [DisplayName( "Document credit vat sum" )]
        [UndefinedValues( ConstantType.NullReference )]
        public decimal? CreditVatSum { get; set; }

        [DataMember( EmitDefaultValue = false )]
        [DatabaseColumn( Name = "DocumentDebitSum" )]
        [DisplayName( "Document debit sum" )]
        [UndefinedValues( ConstantType.NullReference )]
        public decimal? DebitSum { get; set; }

        [DataMember( EmitDefaultValue = false )]
        [DatabaseColumn( Name = "DocumentDebitVatSum" )]
        [DisplayName( "Document debit vat sum" )]
        [UndefinedValues( ConstantType.NullReference )]
        public decimal? DebitVatSum { get; set; }

        [DataMember( EmitDefaultValue = false )]
        [DatabaseColumn( Name = "DocumentPrimaryDebitSum" )]
        [DisplayName( "Document primary debit sum" )]
        [UndefinedValues( ConstantType.NullReference )]
        public decimal? PrimaryDebitSum { get; set; }

        [DataMember( EmitDefaultValue = false )]
        [DatabaseColumn( Name = "DocumentReference" )]
        [DisplayName( "Document reference" )]
        public string Reference { get; set; }

        [DataMember( EmitDefaultValue = false )]
        [DatabaseColumn( Name = "DocumentComment" )]
        [DisplayName( "Document comment" )]
        public string Comment { get; set; }

        [DataMember( EmitDefaultValue = false )]
        [DatabaseColumn( Name = "DocumentSettings" )]
        [DisplayName( "Document settings" )]
        public KeyValue[] Settings { get; set; }

        /// <summary>
        /// Version bytes pass through this class unchanged; unlike most members, this one carries
        /// no DisplayName.
        /// </summary>
        [DataMember( EmitDefaultValue = false )]
        [DatabaseColumn( Name = "DocumentVersion" )]
        public byte[] Version
        {
            get { return version; }
            set { version = value; }
        }

        /// <summary>
        /// SetDefaults fills in missing lot codes and adds lot amounts into the header sums; it
        /// skips null entries in the list.
        /// </summary>
        [DataMember( EmitDefaultValue = false )]
        [DisplayName( "Document lots" )]
        [UndefinedValues( ConstantType.NullReference )]
        public List<Lot> Lots { get; set; }

        [DataMember( EmitDefaultValue = false )]
        [DisplayName( "Document groups" )]
        [UndefinedValues( ConstantType.NullReference )]
        public List<DocumentGroup> DocumentGroups { get; set; }

        /// <summary>
        /// SetDefaults numbers payoff codes with the same scheme as lots, but it does not sum
        /// payoff amounts.
        /// </summary>
        [DataMember( EmitDefaultValue = false )]
        [DisplayName( "Document payoffs" )]
        [UndefinedValues( ConstantType.NullReference )]
        public List<Payoff> Payoffs { get; set; }

        [DataMember( EmitDefaultValue = false )]
        [DisplayName( "Document marks" )]
        [UndefinedValues( ConstantType.NullReference )]
        public List<DocumentMark> DocumentMarks { get; set; }

        [DataMember( EmitDefaultValue = false )]
        [DisplayName( "Document orders" )]
        public List<Order> Orders { get; set; }

        [DataMember( EmitDefaultValue = false )]
        [DisplayName( "Document entity action type" )]
        public EntityActionType EntityActionType
        {
            get { return entityActionType; }
            set { entityActionType = value; }
        }

        /// <summary>
        /// Returns an empty list when Organisation has no value. Otherwise each key starts with the
        /// organisation id code. For example, if GetIdCode returns O1, the action is Income and
        /// Code is ab-7, the key is O1INCOMEAB-7, and a Number gives a second key the same way.
        /// Because of the uppercasing, codes that differ only by case give the same key.
        /// </summary>
        public override List<string> GetNaturalKeys()
        {
            var result = new List<string>();
            if ( HasValue( Organisation ) )
            {
                var organisationCode = Organisation.GetIdCode();
                if ( DocumentActionType != DocumentActionType.None )
                {
                    var documentActionType = DocumentActionType.ToString().ToUpper();
                    if ( !string.IsNullOrEmpty( Code ) )
                        result.Add( organisationCode + documentActionType + Code.ToUpper() );
                    if ( !string.IsNullOrEmpty( Number ) )
                        result.Add( organisationCode + documentActionType + Number.ToUpper() );
                }
                // The article key is added even when the action type is None, so a document can
                // yield up to three keys.
                if ( HasValue( Article ) )
                    result.Add( organisationCode + Article.GetIdCode() );
            }
            return result;
        }

        public override FaultExceptionDetail Validate()
        {
            // Errors collect in result.Items, and an empty Items list means the document passed.
            // resultItem is formatted once here, before the Check case can fill in the operation
            // type. That only matters for a null type, which Check then accepts.
            var result = new FaultExceptionDetail();
            var resultItem = new FaultExceptionDetail( "Document action type [{0}] cannot correlate with document operation type [{1}].", DocumentActionType.ToString(), DocumentOperationType.ToString() );
            switch ( DocumentActionType )
            {
                case DocumentActionType.Income:
                    // Income accepts no operation type, or one of IncomeRegular, InventoryRegular
                    // and ReturnRegular; anything else adds the correlation error.
                    if ( DocumentOperationType.HasValue && DocumentOperationType != Stock.DocumentOperationType.IncomeRegular && DocumentOperationType != Stock.DocumentOperationType.InventoryRegular && DocumentOperationType != Stock.DocumentOperationType.ReturnRegular )
                        result.Items.Add( resultItem );
                    break;
                case DocumentActionType.Outcome:
                    // Outcome accepts null or five types: OutcomeRegular, InventoryRegular,
                    // ReturnRegular, OutcomeWriteOff and OrderOnline.
                    if ( DocumentOperationType.HasValue && DocumentOperationType != Stock.DocumentOperationType.OutcomeRegular && DocumentOperationType != Stock.DocumentOperationType.InventoryRegular && DocumentOperationType != Stock.DocumentOperationType.ReturnRegular && DocumentOperationType != Stock.DocumentOperationType.OutcomeWriteOff && DocumentOperationType != Stock.DocumentOperationType.OrderOnline )
                        result.Items.Add( resultItem );
                    break;
                case DocumentActionType.Check:
                    // A missing type is set to OutcomeRegular before the test, so after Validate a
                    // Check document never has a null operation type. Any other explicit type
                    // fails.
                    if ( !DocumentOperationType.HasValue )
                        DocumentOperationType = Stock.DocumentOperationType.OutcomeRegular;
                    if ( DocumentOperationType != Stock.DocumentOperationType.OutcomeRegular )
                        result.Items.Add( resultItem );
                    break;
                case DocumentActionType.Payment:
                    // Unlike the other cases, Payment requires an operation type, and it must be
                    // PaymentIncome or PaymentOutcome.
                    if ( !( DocumentOperationType.HasValue && ( DocumentOperationType == Stock.DocumentOperationType.PaymentIncome || DocumentOperationType == Stock.DocumentOperationType.PaymentOutcome ) ) )
                        result.Items.Add( resultItem );
                    // These are lifted nullable comparisons: a null sum is never below 0, and one
                    // null side against one set side counts as unequal. For example, 10 and 10
                    // pass, 10 and 12 fail, -5 and -5 fail, and two nulls pass.
                    if ( this.CreditSum < 0 || DebitSum < 0 || CreditSum != DebitSum )
                        result.Items.Add( new FaultExceptionDetail( "Document action type [{0}] credit and debit sums should be positive and equal.", DocumentActionType.ToString() ) );
                    break;
            }
            return result;
        }

        public override void SetDefaults()
        {
            // Every call resets LoadedOn to the current local time and overwrites any supplied
            // value.
            LoadedOn = DateTimeOffset.Now;
            Quantity = NullableToZero( Quantity );
            // For payments, lots are not read at all, so their sums are not totalled and any lot
            // without a code keeps its empty code.
            if ( DocumentActionType == DocumentActionType.Payment )
            {
                CreditSum = NullableToZero( CreditSum );
                CreditVatSum = NullableToZero( CreditVatSum );
                DebitSum = NullableToZero( DebitSum );
                DebitVatSum = NullableToZero( DebitVatSum );
                PrimaryDebitSum = NullableToZero( PrimaryDebitSum );
            }
            else
            {
                //inicializēt summas
                PrimaryDebitSum = DebitVatSum = DebitSum = CreditVatSum = CreditSum = 0;

                //izsummēt dokumenta pozīciju summas
                //izveido pozīciju kodu sarakstu
                var defaultLotCode = 1;
                var lotCodes = new List<string>();
                // Null lots and null codes are skipped. A code made only of whitespace trims to an
                // empty string, stays out of lotCodes and gets a generated code in the next loop.
                foreach ( var item in Lots ?? new List<Lot>() )
                {
                    if( item == null ) continue;
                    if ( item.Code == null ) continue;
                    item.Code = item.Code.Trim();
                    if ( !string.IsNullOrEmpty( item.Code ) )
                        lotCodes.Add( item.Code );
                }
                //veido pozīciju kodus kas nav unikāli
                foreach ( var item in Lots ?? new List<Lot>() )
                {
                    if ( item == null ) continue;
                    // The generator starts at 1 and moves past any number already used as a
                    // supplied code. For example, with supplied codes 1 and 3 and two lots without
                    // codes, the first gets 2 and the second gets 4. Generated codes are not added
                    // to lotCodes, but defaultLotCode always moves past them, so they do not
                    // repeat. Duplicate supplied codes are left as they are.
                    if ( string.IsNullOrEmpty( item.Code ) )
                    {
                        var lotCode = defaultLotCode.ToString();
                        // Equals here is an ordinal, case-sensitive string comparison, so a
                        // supplied code such as 01 does not block 1.
                        while ( lotCodes.Any( code => code.Equals( lotCode ) ) )
                        {
                            defaultLotCode++;
                            lotCode = defaultLotCode.ToString();
                        }
                        item.Code = lotCode;
                        defaultLotCode++;
                    }
                    // Every non-null lot adds to the totals, whether its code was supplied or
                    // generated. A null lot amount counts as 0, so the header sums are never null
                    // after this loop.
                    CreditSum += item.CreditSum ?? 0;
                    CreditVatSum += item.CreditVatSum ?? 0;
                    DebitSum += item.DebitSum ?? 0;
                    DebitVatSum += item.DebitVatSum ?? 0;
                    PrimaryDebitSum += item.PrimaryDebitSum ?? 0;
                }
            }
            //izveido maksājuma pozīciju kodu sarakstu
            if ( Payoffs != null )
            {
                var defaultPayoffCode = 1;
                var payoffCodes = new List<string>();
                foreach ( var item in Payoffs )
                {
                    if ( item == null ) continue;
                    if ( item.Code == null ) continue;
                    item.Code = item.Code.Trim();
                    if ( !string.IsNullOrEmpty( item.Code ) )
                        payoffCodes.Add( item.Code );
                }
                foreach ( var item in Payoffs )
                {
                    if ( item == null ) continue;
                    //veido maksājuma kodus kas nav unikāli
                    if ( string.IsNullOrEmpty( item.Code ) )
                    {
                        var payoffCode = defaultPayoffCode.ToString();
                        while ( payoffCodes.Any( code => code.Equals( payoffCode ) ) )
                        {
                            defaultPayoffCode++;
                            payoffCode = defaultPayoffCode.ToString();
                        }
                        item.Code = payoffCode;
                        defaultPayoffCode++;
                    }
                }
            }
        }

        /// <summary>
        /// Izmanto dokumentos, kuriem nepieciešma finansu uzskaite.
        /// Aprēķina dokumenta summu.
        /// </summary>
        public decimal? Finance()
        {
            // Income gives CreditSum. Outcome gives the negated DebitSum, or the negated CreditSum
            // for ReturnRegular. Payment gives CreditSum for PaymentIncome and its negation for
            // PaymentOutcome. Check, None and any case without a matching operation type return 0.
            // A null sum yields null, because negating a null decimal? stays null. For example, an
            // Outcome with DebitSum 50 returns -50.
            decimal? result = 0;
            switch ( DocumentActionType )
            {
                case DocumentActionType.Income:
                    result = CreditSum;
                    break;
                case DocumentActionType.Outcome:
                    if ( DocumentOperationType.HasValue )
                    {
                        if ( DocumentOperationType.Value == Stock.DocumentOperationType.ReturnRegular )
                            result = -CreditSum;
                        else
                            result = -DebitSum;
                    }
                    break;
                case DocumentActionType.Payment:
                    if ( DocumentOperationType.HasValue && DocumentOperationType.Value == Stock.DocumentOperationType.PaymentIncome )
                        result = CreditSum;
                    if ( DocumentOperationType.HasValue && DocumentOperationType.Value == Stock.DocumentOperationType.PaymentOutcome )
                        result = -CreditSum;
                    break;
            }
            return result;
        }
    }
}

using System;
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Model;
using ValsaVik.Business.Library.Model.Framework.Owner;
using ValsaVik.Business.Library.Model.Stock;
using Branch = ValsaVik.Business.Library.Model.Framework.Owner.Branch;
using Organisation = ValsaVik.Business.Library.Model.Framework.Owner.Organisation;
using Person = ValsaVik.Business.Library.Model.Framework.Owner.Person;
using Emplacement = ValsaVik.Business.Library.Model.Framework.Security.Emplacement;

namespace ValsaVik.Business.Library.DataTransport
{
    /// <summary>
    /// ValsaVik 1.0 DocumentResume native entity.
    /// </summary>
    [DataContract]
    [DatabaseMapping(DisableIndexing = true)]
    public class DocumentResume : GenericEntity
    {
        #region Properties

        #region Joined attributes

        /// <summary>
        /// Organisation property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Document organisation")]
        public Organisation Organisation { get; set; }

        /// <summary>
        /// Employee property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentEmployeeId", AllowGrouping = true)]
        [DisplayName("Document employee")]
        public Employee Employee { get; set; }

        /// <summary>
        /// Person property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentPersonId", Prefix = "DocumentPerson", BlockPrefix = typeof (Emplacement), AllowGrouping = true)]
        [DisplayName("Document person")]
        public Person Person { get; set; }

        /// <summary>
        /// Contractor property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentContractorId", AllowGrouping = true)]
        [DisplayName("Document contractor")]
        public Contractor Contractor { get; set; }

        /// <summary>
        /// Branch property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentBranchId", AllowGrouping = true)]
        [DisplayName("Document branch")]
        public Branch Branch { get; set; }

        /// <summary>
        /// CreditDepot property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentCreditDepotId", Prefix = "Credit", BlockPrefix = typeof (Organisation), AllowGrouping = true)]
        [DisplayName("Document credit depot")]
        public Depot CreditDepot { get; set; }

        /// <summary>
        /// DebitDepot property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentDebitDepotId", Prefix = "Debit", BlockPrefix = typeof (Organisation), AllowGrouping = true)]
        [DisplayName("Document debit depot")]
        public Depot DebitDepot { get; set; }

        /// <summary>
        /// Article property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentArticleId", Prefix = "DocumentArticle", BlockPrefix = typeof (Organisation), AllowGrouping = true)]
        [DisplayName("Document article")]
        public Article Article { get; set; }

        /// <summary>
        /// DocumentActionType property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentActionType", AllowGrouping = true)]
        [DisplayName("Document action type")]
        public DocumentActionType DocumentActionType { get; set; }

        /// <summary>
        /// DocumentOperationType property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentOperationType", AllowGrouping = true)]
        [DisplayName("Document operation type")]
        public DocumentOperationType DocumentOperationType { get; set; }


        #endregion


        #region Aggregation attributes

        /// <summary>
        /// ApprovedOn property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "ApprovedOn")]
        [DisplayName("Document approved on")]
        public int? ApprovedOn { get; set; }

        /// <summary>
        /// Count property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentCount")]
        [DisplayName("Document count")]
        public int? Count { get; set; }


        /// <summary>
        /// ApprovedOn Min property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentApprovedOnMin")]
        [DisplayName("Document approved on min")]
        public DateTimeOffset? ApprovedOnMin { get; set; }

        /// <summary>
        /// ApprovedOn Max property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentApprovedOnMax")]
        [DisplayName("Document approved on max")]
        public DateTimeOffset? ApprovedOnMax { get; set; }


        /// <summary>
        /// Credit Min property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentCreditMin")]
        [DisplayName("Document credit min")]
        public decimal? CreditMin { get; set; }

        /// <summary>
        /// Credit Max property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentCreditMax")]
        [DisplayName("Document credit max")]
        public decimal? CreditMax { get; set; }

        /// <summary>
        /// Credit Avg property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentCreditAvg")]
        [DisplayName("Document credit avg")]
        public decimal? CreditAvg { get; set; }

        /// <summary>
        /// Credit Sum property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentCreditSum")]
        [DisplayName("Document credit sum")]
        public decimal? CreditSum { get; set; }


        /// <summary>
        /// CreditVat Min property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentCreditVatMin")]
        [DisplayName("Document credit vat min")]
        public decimal? CreditVatMin { get; set; }

        /// <summary>
        /// CreditVat Max property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentCreditVatMax")]
        [DisplayName("Document credit vat max")]
        public decimal? CreditVatMax { get; set; }

        /// <summary>
        /// CreditVat Avg property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentCreditVatAvg")]
        [DisplayName("Document credit vat avg")]
        public decimal? CreditVatAvg { get; set; }

        /// <summary>
        /// CreditVat Sum property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentCreditVatSum")]
        [DisplayName("Document credit vat sum")]
        public decimal? CreditVatSum { get; set; }


        /// <summary>
        /// Debit Min property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentDebitMin")]
        [DisplayName("Document debit min")]
        public decimal? DebitMin { get; set; }

        /// <summary>
        /// Debit Max property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentDebitMax")]
        [DisplayName("Document debit max")]
        public decimal? DebitMax { get; set; }

        /// <summary>
        /// Debit Avg property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentDebitAvg")]
        [DisplayName("Document debit avg")]
        public decimal? DebitAvg { get; set; }

        /// <summary>
        /// Debit Sum property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentDebitSum")]
        [DisplayName("Document debit sum")]
        public decimal? DebitSum { get; set; }


        /// <summary>
        /// DebitVat Min property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentDebitVatMin")]
        [DisplayName("Document debit vat min")]
        public decimal? DebitVatMin { get; set; }

        /// <summary>
        /// DebitVat Max property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentDebitVatMax")]
        [DisplayName("Document debit vat max")]
        public decimal? DebitVatMax { get; set; }

        /// <summary>
        /// DebitVat Avg property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentDebitVatAvg")]
        [DisplayName("Document debit vat avg")]
        public decimal? DebitVatAvg { get; set; }

        /// <summary>
        /// DebitVat Sum property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentDebitVatSum")]
        [DisplayName("Document debit vat sum")]
        public decimal? DebitVatSum { get; set; }


        /// <summary>
        /// PrimaryDebit Min property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentPrimaryDebitMin")]
        [DisplayName("Document primary debit min")]
        public decimal? PrimaryDebitMin { get; set; }

        /// <summary>
        /// PrimaryDebit Max property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentPrimaryDebitMax")]
        [DisplayName("Document primary debit max")]
        public decimal? PrimaryDebitMax { get; set; }

        /// <summary>
        /// PrimaryDebit Avg property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentPrimaryDebitAvg")]
        [DisplayName("Document primary debit avg")]
        public decimal? PrimaryDebitAvg { get; set; }

        /// <summary>
        /// PrimaryDebit Sum property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DocumentPrimaryDebitSum")]
        [DisplayName("Document primary debit sum")]
        public decimal? PrimaryDebitSum { get; set; }

        #endregion

        #endregion
    }
}

/*
 * Enumerates 417 permission values as a data-contract enum, numbered implicitly from 0 for Public
 * up to 416 for SaleResumeSearch. Every member carries EnumMember, so it can be serialized by
 * name. Every member after Public also carries a FieldCategory attribute from the Attributes
 * namespace, which pairs it with a FieldCategoryType value and a description string. A category's
 * members sit next to each other in the listing, with one exception noted at the end, and a
 * category holds between one and nine members. The enum value itself is only an integer, so any
 * category or description for a value has to be read back from these attributes by reflection.
 */
using ValsaVik.Business.Library.Attributes;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Model.Framework.Security
{
    /// <summary>
    /// With DataContract on the enum, the data-contract serializer writes each value by its member
    /// name rather than its number, and only members marked EnumMember take part. An integer cast
    /// to PermissionType that matches no member, such as 417, has no name to write and cannot be
    /// serialized. Renaming a member therefore changes what goes over the wire. Reordering members
    /// changes only the integers seen in code and in any store that keeps the number.
    /// </summary>
    [DataContract()]
    public enum PermissionType
    {
        /// <summary>
        /// Public is the first member, so its implicit value is 0. That makes it what
        /// default(PermissionType) holds and what any field of this type holds before it is
        /// assigned. It is the only member without a FieldCategory attribute, so a reflection
        /// lookup of that attribute on Public finds none. Code that reads the category or
        /// description of every member meets this one case with no attribute.
        /// </summary>
        [EnumMember()]
        Public,
        /// <summary>
        /// ExchangeImport opens the ManageTokens category at value 1, and the category runs through
        /// TokenDelete at 5. The two Exchange members are grouped with the three Token members only
        /// by their shared FieldCategoryType, since their names do not share a prefix. Values
        /// follow from position: ExchangeExport is 2 because it is the third member listed,
        /// counting Public as 0.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageTokens, Description = "Enable access to method that imports raw data.")]
        [EnumMember()]
        ExchangeImport,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageTokens, Description = "Enable access to method that exports raw data.")]
        [EnumMember()]
        ExchangeExport,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageTokens, Description = "Enable access to method that updates token.")]
        [EnumMember()]
        TokenUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageTokens, Description = "Enable access to method that searches tokens by predicate.")]
        [EnumMember()]
        TokenSearch,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageTokens, Description = "Enable access to method that deletes tokens by predicate.")]
        [EnumMember()]
        TokenDelete,
        /// <summary>
        /// LockDelete and LockSearch, values 6 and 7, make up the whole ManageLocks category.
        /// Unlike most later categories, this one has no create, read or update member. Collecting
        /// every member whose attribute names ManageLocks therefore yields exactly these two
        /// values.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageLocks, Description = "Enable access to method that deletes lock by token.")]
        [EnumMember()]
        LockDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageLocks, Description = "Enable access to method that searches locks by predicate.")]
        [EnumMember()]
        LockSearch,
        /// <summary>
        /// ProfileRead, ProfileUpdate and ProfileDelete take values 8, 9 and 10 under
        /// ManageProfiles, and the category has no create or search member. A worked case of the
        /// position rule: ProfileRead is the ninth member listed, so its value is 8. Inserting any
        /// member above it would make it 9, both in code and in anything that stores the integer.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageProfiles, Description = "Enable access to method that reads profile by id or natural keys.")]
        [EnumMember()]
        ProfileRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageProfiles, Description = "Enable access to method that updates profile.")]
        [EnumMember()]
        ProfileUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageProfiles, Description = "Enable access to method that deletes profile by id or natural keys.")]
        [EnumMember()]
        ProfileDelete,
        /// <summary>
        /// ManagePresets covers five members, from PresetCreate at 11 to PresetSearch at 15, in the
        /// order create, read, update, delete, search. The count follows from the values: 15 minus
        /// 11 plus 1 gives 5. Because the values are implicit and gap-free, the first member of the
        /// next category is always one past PresetSearch, here SplitCreate at 16.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePresets, Description = "Enable access to method that creates preset.")]
        [EnumMember()]
        PresetCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePresets, Description = "Enable access to method that reads preset by id or natural keys.")]
        [EnumMember()]
        PresetRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePresets, Description = "Enable access to method that updates preset.")]
        [EnumMember()]
        PresetUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePresets, Description = "Enable access to method that deletes preset by id or natural keys.")]
        [EnumMember()]
        PresetDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePresets, Description = "Enable access to method that searches presets by predicate.")]
        [EnumMember()]
        PresetSearch,
        /// <summary>
        /// The ManageSplits category spans SplitCreate at 16 to SplitSearch at 20. It is a separate
        /// FieldCategoryType from the later ManageBranchSplits, ManagePostSplits,
        /// ManageContractorSplits, ManageArticleSplits and ManageDocumentSplits. Grouping by
        /// category keeps these six split categories apart, even though their member names share
        /// the Split part.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageSplits, Description = "Enable access to method that creates split.")]
        [EnumMember()]
        SplitCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageSplits, Description = "Enable access to method that reads split by id or natural keys.")]
        [EnumMember()]
        SplitRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageSplits, Description = "Enable access to method that updates split.")]
        [EnumMember()]
        SplitUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageSplits, Description = "Enable access to method that deletes split.")]
        [EnumMember()]
        SplitDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageSplits, Description = "Enable access to method that searches splits by predicate.")]
        [EnumMember()]
        SplitSearch,
        /// <summary>
        /// GroupCreate through GroupSearch hold values 21 to 25 under ManageGroups. If a sixth
        /// group member were added after GroupSearch, it would take 26, and every later member
        /// would move up by one. BondRead would then go from 26 to 27, and SaleResumeSearch from
        /// 416 to 417.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageGroups, Description = "Enable access to method that creates group.")]
        [EnumMember()]
        GroupCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageGroups, Description = "Enable access to method that reads group by id or natural keys.")]
        [EnumMember()]
        GroupRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageGroups, Description = "Enable access to method that updates group.")]
        [EnumMember()]
        GroupUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageGroups, Description = "Enable access to method that deletes group.")]
        [EnumMember()]
        GroupDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageGroups, Description = "Enable access to method that searches groups by predicate.")]
        [EnumMember()]
        GroupSearch,
        /// <summary>
        /// BondRead and BondSearch, values 26 and 27, form the entire ManageBonds category. It is a
        /// different FieldCategoryType from ManageBranchBonds, ManagePostBonds,
        /// ManageContractorBonds and ManageArticleBonds further down. A lookup by category value
        /// keeps these five bond categories apart.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBonds, Description = "Enable access to method that reads branch bond by id or natural keys.")]
        [EnumMember()]
        BondRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBonds, Description = "Enable access to method that searches bonds by predicate.")]
        [EnumMember()]
        BondSearch,
        /// <summary>
        /// HierarchySave at 28 and HierarchyRemove at 29 are the only ManageHierarchies members.
        /// They use the verbs Save and Remove rather than the Create, Update and Delete members of
        /// the neighbouring categories. Each is its own value, so holding one does not carry the
        /// other anywhere in this enum.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageHierarchies, Description = "Enable access to method that saves hierarchy.")]
        [EnumMember()]
        HierarchySave,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageHierarchies, Description = "Enable access to method that removes hierarchy.")]
        [EnumMember()]
        HierarchyRemove,
        /// <summary>
        /// ManageFilestreams holds four members, FilestreamRead at 30 through FilestreamRemove at
        /// 33, with Search and Sync in between. The category has neither a Create member nor an
        /// Update member. Its last value, 33, is what places EmplacementCreate at 34.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageFilestreams, Description = "Enable access to method that reads filestream by id or natural keys.")]
        [EnumMember()]
        FilestreamRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageFilestreams, Description = "Enable access to method that searches filestreams by predicate.")]
        [EnumMember()]
        FilestreamSearch,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageFilestreams, Description = "Enable access to method that syncs filestreams.")]
        [EnumMember()]
        FilestreamSync,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageFilestreams, Description = "Enable access to method that removes filestreams.")]
        [EnumMember()]
        FilestreamRemove,
        /// <summary>
        /// EmplacementCreate through EmplacementSearch take values 34 to 38 under
        /// ManageEmplacements. Serialized through the data contract, these values appear as their
        /// member names, such as "EmplacementRead", not as 35. Renaming a member here would make
        /// previously serialized text fail to map back to a member.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageEmplacements, Description = "Enable access to method that creates emplacement.")]
        [EnumMember()]
        EmplacementCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageEmplacements, Description = "Enable access to method that reads emplacement by id or natural keys.")]
        [EnumMember()]
        EmplacementRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageEmplacements, Description = "Enable access to method that updates emplacement.")]
        [EnumMember()]
        EmplacementUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageEmplacements, Description = "Enable access to method that deletes emplacement by id or natural keys.")]
        [EnumMember()]
        EmplacementDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageEmplacements, Description = "Enable access to method that searches emplacements by predicate.")]
        [EnumMember()]
        EmplacementSearch,
        /// <summary>
        /// The ManageApplications category runs from ApplicationCreate at 39 to ApplicationSearch
        /// at 43. The five members follow the create, read, update, delete, search order. That
        /// order lets a reader work out, for example, that ApplicationUpdate is 39 plus 2, which is
        /// 41.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageApplications, Description = "Enable access to method that creates application.")]
        [EnumMember()]
        ApplicationCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageApplications, Description = "Enable access to method that reads application by id or natural keys.")]
        [EnumMember()]
        ApplicationRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageApplications, Description = "Enable access to method that updates application.")]
        [EnumMember()]
        ApplicationUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageApplications, Description = "Enable access to method that deletes application by id or natural keys.")]
        [EnumMember()]
        ApplicationDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageApplications, Description = "Enable access to method that searches applications by predicate.")]
        [EnumMember()]
        ApplicationSearch,
        /// <summary>
        /// ManageUsers has six members, UserCreate at 44 through UserChange at 49. UserChange sits
        /// after the usual five, so it is the sixth member of the category. Moving UserChange ahead
        /// of UserCreate would make UserChange 44 and shift the other five user members up by one,
        /// without changing any other category's values.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageUsers, Description = "Enable access to method that creates user.")]
        [EnumMember()]
        UserCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageUsers, Description = "Enable access to method that reads user by id or natural keys.")]
        [EnumMember()]
        UserRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageUsers, Description = "Enable access to method that updates user.")]
        [EnumMember()]
        UserUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageUsers, Description = "Enable access to method that deletes user by id or natural keys.")]
        [EnumMember()]
        UserDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageUsers, Description = "Enable access to method that searches users by predicate.")]
        [EnumMember()]
        UserSearch,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageUsers, Description = "Enable access to method that changes user password.")]
        [EnumMember()]
        UserChange,
        /// <summary>
        /// AccountCreate through AccountSearch occupy 50 to 54 under ManageAccounts. The start
        /// value follows from UserChange ending at 49. As a check, AccountCreate is the fifty-first
        /// member listed, which with Public at 0 gives 50.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageAccounts, Description = "Enable access to method that creates account.")]
        [EnumMember()]
        AccountCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageAccounts, Description = "Enable access to method that reads account by id or natural keys.")]
        [EnumMember()]
        AccountRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageAccounts, Description = "Enable access to method that updates account.")]
        [EnumMember()]
        AccountUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageAccounts, Description = "Enable access to method that deletes account by id or natural keys.")]
        [EnumMember()]
        AccountDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageAccounts, Description = "Enable access to method that searches accounts by predicate.")]
        [EnumMember()]
        AccountSearch,
        /// <summary>
        /// RoleCreate through RoleSearch are values 55 to 59 in the ManageRoles category. Like
        /// every member after Public, each carries both a FieldCategory and an EnumMember
        /// attribute. Dropping the EnumMember attribute from one would leave that value without a
        /// data-contract name, and the serializer could not write it.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageRoles, Description = "Enable access to method that creates role.")]
        [EnumMember()]
        RoleCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageRoles, Description = "Enable access to method that reads role by id or natural keys.")]
        [EnumMember()]
        RoleRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageRoles, Description = "Enable access to method that updates role.")]
        [EnumMember()]
        RoleUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageRoles, Description = "Enable access to method that deletes role by id or natural keys.")]
        [EnumMember()]
        RoleDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageRoles, Description = "Enable access to method that searches roles by predicate.")]
        [EnumMember()]
        RoleSearch,
        /// <summary>
        /// The ManagePermissions category, PermissionCreate at 60 to PermissionSearch at 64, covers
        /// operations on permissions themselves. These are ordinary members of the same enum, with
        /// no special value or attribute that sets them apart from the other categories.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePermissions, Description = "Enable access to method that creates permission.")]
        [EnumMember()]
        PermissionCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePermissions, Description = "Enable access to method that reads permission by id or natural keys.")]
        [EnumMember()]
        PermissionRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePermissions, Description = "Enable access to method that updates permission.")]
        [EnumMember()]
        PermissionUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePermissions, Description = "Enable access to method that deletes permission by id or natural keys.")]
        [EnumMember()]
        PermissionDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePermissions, Description = "Enable access to method that searches permissions by predicate.")]
        [EnumMember()]
        PermissionSearch,
        /// <summary>
        /// ManageLogs has three members: LogCreate at 65, LogRead at 66 and LogSearch at 67. The
        /// category has neither Update nor Delete. LogRead's description mentions reading by id
        /// only, where most Read descriptions in the enum also mention natural keys.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageLogs, Description = "Enable access to method that creates log.")]
        [EnumMember()]
        LogCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageLogs, Description = "Enable access to method that reads log by id.")]
        [EnumMember()]
        LogRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageLogs, Description = "Enable access to method that searches logs by predicate.")]
        [EnumMember()]
        LogSearch,
        /// <summary>
        /// CultureCreate through CultureSearch hold 68 to 72 under ManageCultures. Counting within
        /// the category, 72 minus 68 plus 1 gives five members. The next category, ManageResources,
        /// starts at 73.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageCultures, Description = "Enable access to method that creates culture.")]
        [EnumMember()]
        CultureCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageCultures, Description = "Enable access to method that reads culture by id or natural keys.")]
        [EnumMember()]
        CultureRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageCultures, Description = "Enable access to method that updates culture.")]
        [EnumMember()]
        CultureUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageCultures, Description = "Enable access to method that deletes culture by id or natural keys.")]
        [EnumMember()]
        CultureDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageCultures, Description = "Enable access to method that searches cultures by predicate.")]
        [EnumMember()]
        CultureSearch,
        /// <summary>
        /// ManageResources runs from ResourceCreate at 73 to ResourceSave at 78, six members.
        /// ResourceSave follows the usual five, so it is a distinct value from ResourceCreate and
        /// ResourceUpdate. Nothing in the enum links Save to either of them.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageResources, Description = "Enable access to method that creates resource.")]
        [EnumMember()]
        ResourceCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageResources, Description = "Enable access to method that reads resource by id or natural keys.")]
        [EnumMember()]
        ResourceRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageResources, Description = "Enable access to method that updates resource.")]
        [EnumMember()]
        ResourceUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageResources, Description = "Enable access to method that deletes resource by id or natural keys.")]
        [EnumMember()]
        ResourceDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageResources, Description = "Enable access to method that searches resources by predicate.")]
        [EnumMember()]
        ResourceSearch,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageResources, Description = "Enable access to method that saves resource.")]
        [EnumMember()]
        ResourceSave,
        /// <summary>
        /// TranslationCreate through TranslationSearch take values 79 to 83 under
        /// ManageTranslations. Each description string here is plain data on the attribute.
        /// Changing one alters what is read back from FieldCategory, but not the member's value or
        /// its serialized name.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageTranslations, Description = "Enable access to method that creates translation.")]
        [EnumMember()]
        TranslationCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageTranslations, Description = "Enable access to method that reads translation by id or natural keys.")]
        [EnumMember()]
        TranslationRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageTranslations, Description = "Enable access to method that updates translation.")]
        [EnumMember()]
        TranslationUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageTranslations, Description = "Enable access to method that deletes translation by id or natural keys.")]
        [EnumMember()]
        TranslationDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageTranslations, Description = "Enable access to method that searches translations by predicate.")]
        [EnumMember()]
        TranslationSearch,
        /// <summary>
        /// The ManageCurrencies category spans CurrencyCreate at 84 to CurrencySearch at 88. It is
        /// followed directly by ManageTrades at 89, so the two categories sit next to each other
        /// with no value between them.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageCurrencies, Description = "Enable access to method that creates currency.")]
        [EnumMember()]
        CurrencyCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageCurrencies, Description = "Enable access to method that reads currency by id or natural keys.")]
        [EnumMember()]
        CurrencyRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageCurrencies, Description = "Enable access to method that updates currency.")]
        [EnumMember()]
        CurrencyUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageCurrencies, Description = "Enable access to method that deletes currency by id or natural keys.")]
        [EnumMember()]
        CurrencyDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageCurrencies, Description = "Enable access to method that searches currencies by predicate.")]
        [EnumMember()]
        CurrencySearch,
        /// <summary>
        /// TradeCreate through TradeSearch are 89 to 93 under ManageTrades. As a worked case,
        /// TradeDelete is the fourth trade member, so its value is 89 plus 3, which is 92.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageTrades, Description = "Enable access to method that creates trade.")]
        [EnumMember()]
        TradeCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageTrades, Description = "Enable access to method that reads trade by id or natural keys.")]
        [EnumMember()]
        TradeRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageTrades, Description = "Enable access to method that updates trade.")]
        [EnumMember()]
        TradeUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageTrades, Description = "Enable access to method that deletes trade by id or natural keys.")]
        [EnumMember()]
        TradeDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageTrades, Description = "Enable access to method that searches trades by predicate.")]
        [EnumMember()]
        TradeSearch,
        /// <summary>
        /// ManageRates holds four members: RateCreate 94, RateRead 95, RateUpdate 96 and RateSearch
        /// 97. There is no RateDelete. Each later value is therefore one lower than it would be if
        /// the category had five members.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageRates, Description = "Enable access to method that creates rate.")]
        [EnumMember()]
        RateCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageRates, Description = "Enable access to method that reads rate by id or natural keys.")]
        [EnumMember()]
        RateRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageRates, Description = "Enable access to method that updates rate.")]
        [EnumMember()]
        RateUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageRates, Description = "Enable access to method that searches rates by predicate.")]
        [EnumMember()]
        RateSearch,
        /// <summary>
        /// BackupCreate, BackupRead, BackupSearch and BackupDelete take 98 to 101 under
        /// ManageBackups. Here Search is listed before Delete, so BackupDelete is 101, the last of
        /// the group, rather than the fourth of five.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBackups, Description = "Enable access to method that creates backup.")]
        [EnumMember()]
        BackupCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBackups, Description = "Enable access to method that reads backup by id or natural keys.")]
        [EnumMember()]
        BackupRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBackups, Description = "Enable access to method that searches backups by predicate.")]
        [EnumMember()]
        BackupSearch,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBackups, Description = "Enable access to method that deletes backups by predicate.")]
        [EnumMember()]
        BackupDelete,
        /// <summary>
        /// ManageBatches mirrors the backup layout: BatchCreate 102, BatchRead 103, BatchSearch 104
        /// and BatchDelete 105. With no Update member, the category ends at 105 and OperationSearch
        /// takes 106.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBatches, Description = "Enable access to method that creates batch.")]
        [EnumMember()]
        BatchCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBatches, Description = "Enable access to method that reads batch by id or natural keys.")]
        [EnumMember()]
        BatchRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBatches, Description = "Enable access to method that searches batchs by predicate.")]
        [EnumMember()]
        BatchSearch,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBatches, Description = "Enable access to method that deletes batches by predicate.")]
        [EnumMember()]
        BatchDelete,
        /// <summary>
        /// OperationSearch, value 106, is the only member of ManageOperations. A lookup of every
        /// member in that category returns this single value.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageOperations, Description = "Enable access to method that searches operations by predicate.")]
        [EnumMember()]
        OperationSearch,
        /// <summary>
        /// ManageSources has seven members, SourceCreate at 107 through SourceApprove at 113. Load
        /// and Approve follow the usual five. Each is its own value, so the enum gives no relation
        /// between SourceLoad and SourceRead, or between SourceApprove and SourceUpdate.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageSources, Description = "Enable access to method that creates source.")]
        [EnumMember()]
        SourceCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageSources, Description = "Enable access to method that reads source by id or natural keys.")]
        [EnumMember()]
        SourceRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageSources, Description = "Enable access to method that updates source.")]
        [EnumMember()]
        SourceUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageSources, Description = "Enable access to method that deletes source by id or natural keys.")]
        [EnumMember()]
        SourceDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageSources, Description = "Enable access to method that searches sources by predicate.")]
        [EnumMember()]
        SourceSearch,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageSources, Description = "Enable access to method that loads source by id or natural keys.")]
        [EnumMember()]
        SourceLoad,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageSources, Description = "Enable access to method that approves source.")]
        [EnumMember()]
        SourceApprove,
        /// <summary>
        /// PortionCreate, PortionRead and PortionUpdate are values 114, 115 and 116 under
        /// ManagePortions. The category has neither Delete nor Search, so it holds three members.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePortions, Description = "Enable access to method that creates portion.")]
        [EnumMember()]
        PortionCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePortions, Description = "Enable access to method that reads portion by id or natural keys.")]
        [EnumMember()]
        PortionRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePortions, Description = "Enable access to method that updates portion.")]
        [EnumMember()]
        PortionUpdate,
        /// <summary>
        /// LocationSearch, value 117, is the single member of ManageLocations. It is followed
        /// directly by the ManageBlocks category at 118.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageLocations, Description = "Enable access to method that searches locations by predicate.")]
        [EnumMember()]
        LocationSearch,
        /// <summary>
        /// BlockRead at 118 and BlockSearch at 119 form ManageBlocks. BlockRead's description
        /// mentions reading by natural keys only, not by id as most other Read descriptions do.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBlocks, Description = "Enable access to method that reads block by natural keys.")]
        [EnumMember()]
        BlockRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBlocks, Description = "Enable access to method that searches blocks by predicate.")]
        [EnumMember()]
        BlockSearch,
        /// <summary>
        /// PersonCreate through PersonSearch take 120 to 124 under ManagePersons, in the create,
        /// read, update, delete, search order. PersonDelete is therefore 123.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePersons, Description = "Enable access to method that creates person.")]
        [EnumMember()]
        PersonCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePersons, Description = "Enable access to method that reads person by id or natural keys.")]
        [EnumMember()]
        PersonRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePersons, Description = "Enable access to method that updates person.")]
        [EnumMember()]
        PersonUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePersons, Description = "Enable access to method that deletes person by id or natural keys.")]
        [EnumMember()]
        PersonDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePersons, Description = "Enable access to method that searches persons by predicate.")]
        [EnumMember()]
        PersonSearch,
        /// <summary>
        /// ManageMarks holds six members, MarkCreate at 125 through MarkResumeSearch at 130.
        /// MarkResumeSearch is a separate value from MarkSearch at 129, so a set of permissions can
        /// contain one without the other. Serialized, they appear under their two different member
        /// names.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageMarks, Description = "Enable access to method that creates mark.")]
        [EnumMember()]
        MarkCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageMarks, Description = "Enable access to method that reads mark by id or natural keys.")]
        [EnumMember()]
        MarkRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageMarks, Description = "Enable access to method that updates mark.")]
        [EnumMember()]
        MarkUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageMarks, Description = "Enable access to method that deletes mark by id or natural keys.")]
        [EnumMember()]
        MarkDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageMarks, Description = "Enable access to method that searches marks by predicate.")]
        [EnumMember()]
        MarkSearch,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageMarks, Description = "Enable access to method that searches mark resumes by predicate.")]
        [EnumMember()]
        MarkResumeSearch,
        /// <summary>
        /// PushCreate through PushSearch occupy 131 to 135 under ManagePushes. Counting members
        /// before PushCreate, Public plus 130 categorized members gives 131, which matches its
        /// implicit value.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePushes, Description = "Enable access to method that creates push.")]
        [EnumMember()]
        PushCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePushes, Description = "Enable access to method that reads push by id or natural keys.")]
        [EnumMember()]
        PushRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePushes, Description = "Enable access to method that updates push.")]
        [EnumMember()]
        PushUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePushes, Description = "Enable access to method that deletes push by id or natural keys.")]
        [EnumMember()]
        PushDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePushes, Description = "Enable access to method that searches pushes by predicate.")]
        [EnumMember()]
        PushSearch,
        /// <summary>
        /// ManageOrganisations is one of the larger categories, with eight members from
        /// OrganisationCreate at 136 to OrganisationClearDocument at 143. The three Clear members,
        /// for articles, contractors and documents, are 141, 142 and 143. Each is a separate value,
        /// so holding one implies nothing about the others in this enum.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageOrganisations, Description = "Enable access to method that creates organisation.")]
        [EnumMember()]
        OrganisationCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageOrganisations, Description = "Enable access to method that reads organisation by id or natural keys.")]
        [EnumMember()]
        OrganisationRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageOrganisations, Description = "Enable access to method that updates organisation.")]
        [EnumMember()]
        OrganisationUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageOrganisations, Description = "Enable access to method that deletes organisation by id or natural keys.")]
        [EnumMember()]
        OrganisationDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageOrganisations, Description = "Enable access to method that searches organisations by predicate.")]
        [EnumMember()]
        OrganisationSearch,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageOrganisations, Description = "Enable access to method that clears organisation articles.")]
        [EnumMember()]
        OrganisationClearArticle,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageOrganisations, Description = "Enable access to method that clears organisation contractors.")]
        [EnumMember()]
        OrganisationClearContractor,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageOrganisations, Description = "Enable access to method that clears organisation documents.")]
        [EnumMember()]
        OrganisationClearDocument,
        /// <summary>
        /// BranchSplitCreate through BranchSplitSearch take 144 to 148 under ManageBranchSplits.
        /// This opens a run of branch categories: splits, groups, bonds, units and branches. Each
        /// has its own FieldCategoryType value.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBranchSplits, Description = "Enable access to method that creates branch split.")]
        [EnumMember()]
        BranchSplitCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBranchSplits, Description = "Enable access to method that reads branch split by id or natural keys.")]
        [EnumMember()]
        BranchSplitRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBranchSplits, Description = "Enable access to method that updates branch split.")]
        [EnumMember()]
        BranchSplitUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBranchSplits, Description = "Enable access to method that deletes branch split.")]
        [EnumMember()]
        BranchSplitDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBranchSplits, Description = "Enable access to method that searches branch splits by predicate.")]
        [EnumMember()]
        BranchSplitSearch,
        /// <summary>
        /// ManageBranchGroups spans BranchGroupCreate at 149 to BranchGroupSearch at 153.
        /// BranchGroupDelete's description does not mention id or natural keys, unlike
        /// BranchGroupRead's.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBranchGroups, Description = "Enable access to method that creates branch group.")]
        [EnumMember()]
        BranchGroupCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBranchGroups, Description = "Enable access to method that reads branch group by id or natural keys.")]
        [EnumMember()]
        BranchGroupRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBranchGroups, Description = "Enable access to method that updates branch group.")]
        [EnumMember()]
        BranchGroupUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBranchGroups, Description = "Enable access to method that deletes branch group.")]
        [EnumMember()]
        BranchGroupDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBranchGroups, Description = "Enable access to method that searches branch groups by predicate.")]
        [EnumMember()]
        BranchGroupSearch,
        /// <summary>
        /// BranchBondRead at 154 and BranchBondSearch at 155 are the whole ManageBranchBonds
        /// category. Like the other bond categories, it has only Read and Search members.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBranchBonds, Description = "Enable access to method that reads branch bond by id or natural keys.")]
        [EnumMember()]
        BranchBondRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBranchBonds, Description = "Enable access to method that searches branch bonds by predicate.")]
        [EnumMember()]
        BranchBondSearch,
        /// <summary>
        /// ManageBranchUnits covers BranchUnitCreate at 156 through BranchUnitSearch at 160. As a
        /// worked case, BranchUnitUpdate is the third unit member, giving 156 plus 2, which is 158.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBranchUnits, Description = "Enable access to method that creates branch unit.")]
        [EnumMember()]
        BranchUnitCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBranchUnits, Description = "Enable access to method that reads branch unit by id or natural keys.")]
        [EnumMember()]
        BranchUnitRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBranchUnits, Description = "Enable access to method that updates branch unit.")]
        [EnumMember()]
        BranchUnitUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBranchUnits, Description = "Enable access to method that deletes branch unit.")]
        [EnumMember()]
        BranchUnitDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBranchUnits, Description = "Enable access to method that searches branch units by predicate.")]
        [EnumMember()]
        BranchUnitSearch,
        /// <summary>
        /// ManageBranches holds six members, BranchCreate at 161 through BranchSave at 166.
        /// BranchSave is appended after BranchSearch. Its value, 166, is what pushes RangeCreate to
        /// 167.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBranches, Description = "Enable access to method that creates branch.")]
        [EnumMember()]
        BranchCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBranches, Description = "Enable access to method that reads branch by id or natural keys.")]
        [EnumMember()]
        BranchRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBranches, Description = "Enable access to method that updates branch.")]
        [EnumMember()]
        BranchUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBranches, Description = "Enable access to method that deletes branch by id or natural keys.")]
        [EnumMember()]
        BranchDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBranches, Description = "Enable access to method that searches branches by predicate.")]
        [EnumMember()]
        BranchSearch,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBranches, Description = "Enable access to method that saves branch.")]
        [EnumMember()]
        BranchSave,
        /// <summary>
        /// RangeCreate through RangeSearch take 167 to 171 under ManageRanges, in the usual
        /// five-member order.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageRanges, Description = "Enable access to method that creates range.")]
        [EnumMember()]
        RangeCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageRanges, Description = "Enable access to method that reads range by id or natural keys.")]
        [EnumMember()]
        RangeRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageRanges, Description = "Enable access to method that updates range.")]
        [EnumMember()]
        RangeUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageRanges, Description = "Enable access to method that deletes range by id or natural keys.")]
        [EnumMember()]
        RangeDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageRanges, Description = "Enable access to method that searches ranges by predicate.")]
        [EnumMember()]
        RangeSearch,
        /// <summary>
        /// ManageEmployees spans EmployeeCreate at 172 to EmployeeSearch at 176. Adding an employee
        /// member after EmployeeSearch would give it 177 and move PostSplitCreate and every later
        /// member up by one.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageEmployees, Description = "Enable access to method that creates employee.")]
        [EnumMember()]
        EmployeeCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageEmployees, Description = "Enable access to method that reads employee by id or natural keys.")]
        [EnumMember()]
        EmployeeRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageEmployees, Description = "Enable access to method that updates employee.")]
        [EnumMember()]
        EmployeeUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageEmployees, Description = "Enable access to method that deletes employee by id or natural keys.")]
        [EnumMember()]
        EmployeeDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageEmployees, Description = "Enable access to method that searches employees by predicate.")]
        [EnumMember()]
        EmployeeSearch,
        /// <summary>
        /// PostSplitCreate through PostSplitSearch occupy 177 to 181 under ManagePostSplits. This
        /// begins the post family of categories: splits, groups, bonds and posts.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePostSplits, Description = "Enable access to method that creates post split.")]
        [EnumMember()]
        PostSplitCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePostSplits, Description = "Enable access to method that reads post split by id or natural keys.")]
        [EnumMember()]
        PostSplitRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePostSplits, Description = "Enable access to method that updates post split.")]
        [EnumMember()]
        PostSplitUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePostSplits, Description = "Enable access to method that deletes post split.")]
        [EnumMember()]
        PostSplitDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePostSplits, Description = "Enable access to method that searches post splits by predicate.")]
        [EnumMember()]
        PostSplitSearch,
        /// <summary>
        /// ManagePostGroups runs from PostGroupCreate at 182 to PostGroupSearch at 186.
        /// PostGroupDelete is 185.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePostGroups, Description = "Enable access to method that creates post group.")]
        [EnumMember()]
        PostGroupCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePostGroups, Description = "Enable access to method that reads post group by id or natural keys.")]
        [EnumMember()]
        PostGroupRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePostGroups, Description = "Enable access to method that updates post group.")]
        [EnumMember()]
        PostGroupUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePostGroups, Description = "Enable access to method that deletes post group.")]
        [EnumMember()]
        PostGroupDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePostGroups, Description = "Enable access to method that searches post groups by predicate.")]
        [EnumMember()]
        PostGroupSearch,
        /// <summary>
        /// PostBondRead at 187 and PostBondSearch at 188 are the two ManagePostBonds members. Like
        /// the other bond categories, it has only Read and Search members.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePostBonds, Description = "Enable access to method that reads post bond by id or natural keys.")]
        [EnumMember()]
        PostBondRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePostBonds, Description = "Enable access to method that searches post bonds by predicate.")]
        [EnumMember()]
        PostBondSearch,
        /// <summary>
        /// ManagePosts covers PostCreate at 189 through PostSearch at 193. The descriptions here
        /// use plural nouns, such as posts, but the members and values follow the same five-member
        /// pattern as the singular ones.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePosts, Description = "Enable access to method that creates posts.")]
        [EnumMember()]
        PostCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePosts, Description = "Enable access to method that reads posts.")]
        [EnumMember()]
        PostRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePosts, Description = "Enable access to method that updates posts.")]
        [EnumMember()]
        PostUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePosts, Description = "Enable access to method that deletes posts.")]
        [EnumMember()]
        PostDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePosts, Description = "Enable access to method that searches posts by predicate.")]
        [EnumMember()]
        PostSearch,
        /// <summary>
        /// LayoutCreate through LayoutSearch take values 194 to 198 under ManageLayouts.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageLayouts, Description = "Enable access to method that creates layouts.")]
        [EnumMember()]
        LayoutCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageLayouts, Description = "Enable access to method that reads layouts.")]
        [EnumMember()]
        LayoutRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageLayouts, Description = "Enable access to method that updates layouts.")]
        [EnumMember()]
        LayoutUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageLayouts, Description = "Enable access to method that deletes layouts.")]
        [EnumMember()]
        LayoutDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageLayouts, Description = "Enable access to method that searches layouts by predicate.")]
        [EnumMember()]
        LayoutSearch,
        /// <summary>
        /// ManageKeys spans KeyCreate at 199 to KeySearch at 203. Checked from the other end,
        /// KeySearch is the two hundred and fourth member listed, so with Public at 0 its value is
        /// 203.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageKeys, Description = "Enable access to method that creates keys.")]
        [EnumMember()]
        KeyCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageKeys, Description = "Enable access to method that reads keys.")]
        [EnumMember()]
        KeyRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageKeys, Description = "Enable access to method that updates keys.")]
        [EnumMember()]
        KeyUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageKeys, Description = "Enable access to method that deletes keys.")]
        [EnumMember()]
        KeyDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageKeys, Description = "Enable access to method that searches keys by predicate.")]
        [EnumMember()]
        KeySearch,
        /// <summary>
        /// FeatureCreate through FeatureSearch are 204 to 208 in the ManageFeatures category.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageFeatures, Description = "Enable access to method that creates features.")]
        [EnumMember()]
        FeatureCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageFeatures, Description = "Enable access to method that reads features.")]
        [EnumMember()]
        FeatureRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageFeatures, Description = "Enable access to method that updates features.")]
        [EnumMember()]
        FeatureUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageFeatures, Description = "Enable access to method that deletes features.")]
        [EnumMember()]
        FeatureDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageFeatures, Description = "Enable access to method that searches features by predicate.")]
        [EnumMember()]
        FeatureSearch,
        /// <summary>
        /// ManagePublishers holds PublisherCreate at 209 through PublisherSearch at 213. It is
        /// followed directly by the ManageSubscribers category.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePublishers, Description = "Enable access to method that creates publishers.")]
        [EnumMember()]
        PublisherCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePublishers, Description = "Enable access to method that reads publishers.")]
        [EnumMember()]
        PublisherRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePublishers, Description = "Enable access to method that updates publishers.")]
        [EnumMember()]
        PublisherUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePublishers, Description = "Enable access to method that deletes publishers.")]
        [EnumMember()]
        PublisherDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePublishers, Description = "Enable access to method that searches publishers by predicate.")]
        [EnumMember()]
        PublisherSearch,
        /// <summary>
        /// SubscriberCreate through SubscriberSearch take 214 to 218 under ManageSubscribers. The
        /// category is a separate FieldCategoryType from ManageSubscriptions further down.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageSubscribers, Description = "Enable access to method that creates subscribers.")]
        [EnumMember()]
        SubscriberCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageSubscribers, Description = "Enable access to method that reads subscribers.")]
        [EnumMember()]
        SubscriberRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageSubscribers, Description = "Enable access to method that updates subscribers.")]
        [EnumMember()]
        SubscriberUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageSubscribers, Description = "Enable access to method that deletes subscribers.")]
        [EnumMember()]
        SubscriberDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageSubscribers, Description = "Enable access to method that searches subscribers by predicate.")]
        [EnumMember()]
        SubscriberSearch,
        /// <summary>
        /// ManageMessages has three members: MessageCreate 219, MessageRead 220 and MessageSearch
        /// 221. There is no Update or Delete member.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageMessages, Description = "Enable access to method that creates messages.")]
        [EnumMember()]
        MessageCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageMessages, Description = "Enable access to method that reads messages.")]
        [EnumMember()]
        MessageRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageMessages, Description = "Enable access to method that searches messages by predicate.")]
        [EnumMember()]
        MessageSearch,
        /// <summary>
        /// TraceCreate, TraceRead, TraceUpdate and TraceSearch occupy 222 to 225 under
        /// ManageTraces. The category has no Delete member.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageTraces, Description = "Enable access to method that creates traces.")]
        [EnumMember()]
        TraceCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageTraces, Description = "Enable access to method that reads traces.")]
        [EnumMember()]
        TraceRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageTraces, Description = "Enable access to method that updates traces.")]
        [EnumMember()]
        TraceUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageTraces, Description = "Enable access to method that searches traces by predicate.")]
        [EnumMember()]
        TraceSearch,
        /// <summary>
        /// ManageNotes holds NoteCreate 226, NoteRead 227, NoteSearch 228 and NoteResumeSearch 229.
        /// NoteResumeSearch and NoteSearch are distinct values, so they serialize under different
        /// names.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageNotes, Description = "Enable access to method that creates notes.")]
        [EnumMember()]
        NoteCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageNotes, Description = "Enable access to method that reads notes.")]
        [EnumMember()]
        NoteRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageNotes, Description = "Enable access to method that searches notes by predicate.")]
        [EnumMember()]
        NoteSearch,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageNotes, Description = "Enable access to method that searches note resumes by predicate.")]
        [EnumMember()]
        NoteResumeSearch,
        /// <summary>
        /// DeviceSearch, value 230, is the only member of ManageDevices.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDevices, Description = "Enable access to method that searches devices by predicate.")]
        [EnumMember()]
        DeviceSearch,
        /// <summary>
        /// BranchTierCreate through BranchTierSearch take 231 to 235 under ManageBranchTiers.
        /// Though its names start with Branch, this category sits apart from the other branch
        /// categories at 144 to 166. A lookup by category value, not by position, is what gathers
        /// its members.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBranchTiers, Description = "Enable access to method that creates branch tier.")]
        [EnumMember()]
        BranchTierCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBranchTiers, Description = "Enable access to method that reads branch tier by id or natural keys.")]
        [EnumMember()]
        BranchTierRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBranchTiers, Description = "Enable access to method that updates branch tier.")]
        [EnumMember()]
        BranchTierUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBranchTiers, Description = "Enable access to method that deletes branch tier by id or natural keys.")]
        [EnumMember()]
        BranchTierDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBranchTiers, Description = "Enable access to method that searches branch tiers by predicate.")]
        [EnumMember()]
        BranchTierSearch,
        /// <summary>
        /// ManageBanks spans BankCreate at 236 to BankSearch at 240, in the usual five-member
        /// order.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBanks, Description = "Enable access to method that creates banks.")]
        [EnumMember()]
        BankCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBanks, Description = "Enable access to method that reads banks.")]
        [EnumMember()]
        BankRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBanks, Description = "Enable access to method that updates banks.")]
        [EnumMember()]
        BankUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBanks, Description = "Enable access to method that deletes banks.")]
        [EnumMember()]
        BankDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBanks, Description = "Enable access to method that searches banks by predicate.")]
        [EnumMember()]
        BankSearch,
        /// <summary>
        /// ContractorSplitCreate through ContractorSplitSearch occupy 241 to 245 under
        /// ManageContractorSplits. This begins the contractor family: splits, groups, bonds and
        /// contractors.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageContractorSplits, Description = "Enable access to method that creates contractor split.")]
        [EnumMember()]
        ContractorSplitCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageContractorSplits, Description = "Enable access to method that reads contractor split by id or natural keys.")]
        [EnumMember()]
        ContractorSplitRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageContractorSplits, Description = "Enable access to method that updates contractor split.")]
        [EnumMember()]
        ContractorSplitUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageContractorSplits, Description = "Enable access to method that deletes contractor split.")]
        [EnumMember()]
        ContractorSplitDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageContractorSplits, Description = "Enable access to method that searches contractor splits by predicate.")]
        [EnumMember()]
        ContractorSplitSearch,
        /// <summary>
        /// ManageContractorGroups covers ContractorGroupCreate at 246 through ContractorGroupSearch
        /// at 250.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageContractorGroups, Description = "Enable access to method that creates contractor group.")]
        [EnumMember()]
        ContractorGroupCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageContractorGroups, Description = "Enable access to method that reads contractor group by id or natural keys.")]
        [EnumMember()]
        ContractorGroupRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageContractorGroups, Description = "Enable access to method that updates contractor group.")]
        [EnumMember()]
        ContractorGroupUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageContractorGroups, Description = "Enable access to method that deletes contractor group.")]
        [EnumMember()]
        ContractorGroupDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageContractorGroups, Description = "Enable access to method that searches contractor groups by predicate.")]
        [EnumMember()]
        ContractorGroupSearch,
        /// <summary>
        /// ContractorBondRead at 251 and ContractorBondSearch at 252 form ManageContractorBonds.
        /// Like the other bond categories, it has only Read and Search members.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageContractorBonds, Description = "Enable access to method that reads contractor bond by id or natural keys.")]
        [EnumMember()]
        ContractorBondRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageContractorBonds, Description = "Enable access to method that searches contractor bonds by predicate.")]
        [EnumMember()]
        ContractorBondSearch,
        /// <summary>
        /// ManageContractors runs from ContractorCreate at 253 to ContractorSearch at 257.
        /// ContractorDelete's description mentions id or natural keys, unlike
        /// ContractorGroupDelete's.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageContractors, Description = "Enable access to method that creates contractor.")]
        [EnumMember()]
        ContractorCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageContractors, Description = "Enable access to method that reads contractor by id or natural keys.")]
        [EnumMember()]
        ContractorRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageContractors, Description = "Enable access to method that updates contractor.")]
        [EnumMember()]
        ContractorUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageContractors, Description = "Enable access to method that deletes contractor by id or natural keys.")]
        [EnumMember()]
        ContractorDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageContractors, Description = "Enable access to method that searches contractores by predicate.")]
        [EnumMember()]
        ContractorSearch,
        /// <summary>
        /// TenderCreate through TenderSearch take 258 to 262 under ManageTenders.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageTenders, Description = "Enable access to method that creates tenders.")]
        [EnumMember()]
        TenderCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageTenders, Description = "Enable access to method that reads tenders.")]
        [EnumMember()]
        TenderRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageTenders, Description = "Enable access to method that updates tenders.")]
        [EnumMember()]
        TenderUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageTenders, Description = "Enable access to method that deletes tenders.")]
        [EnumMember()]
        TenderDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageTenders, Description = "Enable access to method that searches tenders by predicate.")]
        [EnumMember()]
        TenderSearch,
        /// <summary>
        /// ManageTracks holds four members: TrackCreate 263, TrackRead 264, TrackSearch 265 and
        /// TrackClear 266. TrackClear is the last, so the next category starts at 267.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageTracks, Description = "Enable access to method that creates track.")]
        [EnumMember()]
        TrackCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageTracks, Description = "Enable access to method that reads track by id or natural keys.")]
        [EnumMember()]
        TrackRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageTracks, Description = "Enable access to method that searches tracks by predicate.")]
        [EnumMember()]
        TrackSearch,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageTracks, Description = "Enable access to method that clears tracks by predicate.")]
        [EnumMember()]
        TrackClear,
        /// <summary>
        /// SchemeCreate through SchemeSearch occupy 267 to 271, and their attributes name the
        /// ManageSchemas category. The member names use Scheme while the category value uses
        /// Schemas, so a text search for one spelling will not find the other.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageSchemas, Description = "Enable access to method that creates scheme.")]
        [EnumMember()]
        SchemeCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageSchemas, Description = "Enable access to method that reads scheme by id or natural keys.")]
        [EnumMember()]
        SchemeRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageSchemas, Description = "Enable access to method that updates scheme.")]
        [EnumMember()]
        SchemeUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageSchemas, Description = "Enable access to method that deletes scheme by id or natural keys.")]
        [EnumMember()]
        SchemeDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageSchemas, Description = "Enable access to method that searches schemes by predicate.")]
        [EnumMember()]
        SchemeSearch,
        /// <summary>
        /// ManageUnits spans UnitCreate at 272 to UnitSearch at 276. It is a separate
        /// FieldCategoryType from ManageBranchUnits at 156 to 160.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageUnits, Description = "Enable access to method that creates unit.")]
        [EnumMember()]
        UnitCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageUnits, Description = "Enable access to method that reads unit by id or natural keys.")]
        [EnumMember()]
        UnitRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageUnits, Description = "Enable access to method that updates unit.")]
        [EnumMember()]
        UnitUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageUnits, Description = "Enable access to method that deletes unit by id or natural keys.")]
        [EnumMember()]
        UnitDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageUnits, Description = "Enable access to method that searches units by predicate.")]
        [EnumMember()]
        UnitSearch,
        /// <summary>
        /// ArticleSplitCreate through ArticleSplitSearch take 277 to 281 under ManageArticleSplits.
        /// This opens the article family: splits, groups, bonds, barcodes, supplements and
        /// articles.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageArticleSplits, Description = "Enable access to method that creates article split.")]
        [EnumMember()]
        ArticleSplitCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageArticleSplits, Description = "Enable access to method that reads article split by id or natural keys.")]
        [EnumMember()]
        ArticleSplitRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageArticleSplits, Description = "Enable access to method that updates article split.")]
        [EnumMember()]
        ArticleSplitUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageArticleSplits, Description = "Enable access to method that deletes article split.")]
        [EnumMember()]
        ArticleSplitDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageArticleSplits, Description = "Enable access to method that searches article splits by predicate.")]
        [EnumMember()]
        ArticleSplitSearch,
        /// <summary>
        /// ManageArticleGroups has eight members, ArticleGroupCreate at 282 through
        /// ArticleGroupRemove at 289. ArticleGroupSave at 287 and ArticleGroupRemove at 289 are
        /// separate values from ArticleGroupUpdate at 284 and ArticleGroupDelete at 285.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageArticleGroups, Description = "Enable access to method that creates article group.")]
        [EnumMember()]
        ArticleGroupCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageArticleGroups, Description = "Enable access to method that reads article group by id or natural keys.")]
        [EnumMember()]
        ArticleGroupRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageArticleGroups, Description = "Enable access to method that updates article group.")]
        [EnumMember()]
        ArticleGroupUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageArticleGroups, Description = "Enable access to method that deletes article group.")]
        [EnumMember()]
        ArticleGroupDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageArticleGroups, Description = "Enable access to method that searches article groups by predicate.")]
        [EnumMember()]
        ArticleGroupSearch,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageArticleGroups, Description = "Enable access to method that saves article groups.")]
        [EnumMember()]
        ArticleGroupSave,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageArticleGroups, Description = "Enable access to method that searches article group resumes by predicate.")]
        [EnumMember()]
        ArticleGroupResumeSearch,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageArticleGroups, Description = "Enable access to method that removes article group.")]
        [EnumMember()]
        ArticleGroupRemove,
        /// <summary>
        /// ManageArticleBonds has three members, ArticleBondRead 290, ArticleBondSearch 291 and
        /// ArticleBondSave 292. Unlike the other bond categories, it includes a Save member.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageArticleBonds, Description = "Enable access to method that reads article bond by id or natural keys.")]
        [EnumMember()]
        ArticleBondRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageArticleBonds, Description = "Enable access to method that searches article bonds by predicate.")]
        [EnumMember()]
        ArticleBondSearch,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageArticleBonds, Description = "Enable access to method that saves article bonds by predicate.")]
        [EnumMember()]
        ArticleBondSave,
        /// <summary>
        /// ArticleBarcodeCreate, ArticleBarcodeDelete and ArticleBarcodeSearch take 293, 294 and
        /// 295 under ManageArticleBarcodes. Delete comes second here, so it is 294 rather than the
        /// fourth value of the group.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageArticleBarcodes, Description = "Enable access to method that creates article barcode by id or natural keys.")]
        [EnumMember()]
        ArticleBarcodeCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageArticleBarcodes, Description = "Enable access to method that deletes article barcode by id or natural keys.")]
        [EnumMember()]
        ArticleBarcodeDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageArticleBarcodes, Description = "Enable access to method that searches article barcodes by predicate.")]
        [EnumMember()]
        ArticleBarcodeSearch,
        /// <summary>
        /// ArticleSupplementSearch, value 296, is the sole member of ManageArticleSupplements.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageArticleSupplements, Description = "Enable access to method that searches article supplements by predicate.")]
        [EnumMember()]
        ArticleSupplementSearch,
        /// <summary>
        /// ManageVats covers VatCreate at 297 through VatSearch at 301, in the usual five-member
        /// order.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageVats, Description = "Enable access to method that creates vats.")]
        [EnumMember()]
        VatCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageVats, Description = "Enable access to method that reads vats.")]
        [EnumMember()]
        VatRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageVats, Description = "Enable access to method that updates vats.")]
        [EnumMember()]
        VatUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageVats, Description = "Enable access to method that deletes vats.")]
        [EnumMember()]
        VatDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageVats, Description = "Enable access to method that searches vats by predicate.")]
        [EnumMember()]
        VatSearch,
        /// <summary>
        /// MeasureCreate through MeasureSearch take 302 to 306, and their attributes name
        /// ManageMeasures. Their category value is what separates them from the ManageArticles
        /// members at 307 to 315.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageMeasures, Description = "Enable access to method that creates articles.")]
        [EnumMember()]
        MeasureCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageMeasures, Description = "Enable access to method that reads articles.")]
        [EnumMember()]
        MeasureRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageMeasures, Description = "Enable access to method that updates articles.")]
        [EnumMember()]
        MeasureUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageMeasures, Description = "Enable access to method that deletes articles.")]
        [EnumMember()]
        MeasureDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageMeasures, Description = "Enable access to method that searches articles by predicate.")]
        [EnumMember()]
        MeasureSearch,
        /// <summary>
        /// ManageArticles is one of the two largest categories, with nine members from
        /// ArticleCreate at 307 to ArticleSwitch at 315. Load at 312, Save at 313, Remove at 314
        /// and Switch at 315 follow the usual five. Each is a separate serialized name and integer.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageArticles, Description = "Enable access to method that creates articles.")]
        [EnumMember()]
        ArticleCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageArticles, Description = "Enable access to method that reads articles.")]
        [EnumMember()]
        ArticleRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageArticles, Description = "Enable access to method that updates articles.")]
        [EnumMember()]
        ArticleUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageArticles, Description = "Enable access to method that deletes articles.")]
        [EnumMember()]
        ArticleDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageArticles, Description = "Enable access to method that searches articles by predicate.")]
        [EnumMember()]
        ArticleSearch,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageArticles, Description = "Enable access to method that loads articles.")]
        [EnumMember()]
        ArticleLoad,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageArticles, Description = "Enable access to method that saves articles.")]
        [EnumMember()]
        ArticleSave,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageArticles, Description = "Enable access to method that removes articles.")]
        [EnumMember()]
        ArticleRemove,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageArticles, Description = "Enable access to method that switches articles.")]
        [EnumMember()]
        ArticleSwitch,
        /// <summary>
        /// DiscountCreate through DiscountSearch occupy 316 to 320 under ManageDiscounts.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDiscounts, Description = "Enable access to method that creates discounts.")]
        [EnumMember()]
        DiscountCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDiscounts, Description = "Enable access to method that reads discounts.")]
        [EnumMember()]
        DiscountRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDiscounts, Description = "Enable access to method that updates discounts.")]
        [EnumMember()]
        DiscountUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDiscounts, Description = "Enable access to method that deletes discounts.")]
        [EnumMember()]
        DiscountDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDiscounts, Description = "Enable access to method that searches discounts by predicate.")]
        [EnumMember()]
        DiscountSearch,
        /// <summary>
        /// ManageDepots spans DepotCreate at 321 to DepotSearch at 325. DepotRead is the second
        /// depot member, so its value is 322.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDepots, Description = "Enable access to method that creates depot.")]
        [EnumMember()]
        DepotCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDepots, Description = "Enable access to method that reads depot by id or natural keys.")]
        [EnumMember()]
        DepotRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDepots, Description = "Enable access to method that updates depot.")]
        [EnumMember()]
        DepotUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDepots, Description = "Enable access to method that deletes depot by id or natural keys.")]
        [EnumMember()]
        DepotDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDepots, Description = "Enable access to method that searches depots by predicate.")]
        [EnumMember()]
        DepotSearch,
        /// <summary>
        /// ManagePricelists has six members, PricelistCreate at 326 through PricelistSave at 331.
        /// The next category, ManagePricelistItems, starts directly after at 332.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePricelists, Description = "Enable access to method that creates pricelist.")]
        [EnumMember()]
        PricelistCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePricelists, Description = "Enable access to method that reads pricelist by id or natural keys.")]
        [EnumMember()]
        PricelistRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePricelists, Description = "Enable access to method that updates pricelist.")]
        [EnumMember()]
        PricelistUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePricelists, Description = "Enable access to method that deletes pricelist by id or natural keys.")]
        [EnumMember()]
        PricelistDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePricelists, Description = "Enable access to method that searches pricelists by predicate.")]
        [EnumMember()]
        PricelistSearch,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePricelists, Description = "Enable access to method that saves pricelist.")]
        [EnumMember()]
        PricelistSave,
        /// <summary>
        /// PricelistItemCreate through PricelistItemRemove take 332 to 337 under
        /// ManagePricelistItems. PricelistItemRemove at 337 is a separate value from
        /// PricelistItemDelete at 335.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePricelistItems, Description = "Enable access to method that creates pricelist item.")]
        [EnumMember()]
        PricelistItemCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePricelistItems, Description = "Enable access to method that reads pricelist item by id or natural keys.")]
        [EnumMember()]
        PricelistItemRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePricelistItems, Description = "Enable access to method that updates pricelist item.")]
        [EnumMember()]
        PricelistItemUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePricelistItems, Description = "Enable access to method that deletes pricelist item by id or natural keys.")]
        [EnumMember()]
        PricelistItemDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePricelistItems, Description = "Enable access to method that searches pricelist items by predicate.")]
        [EnumMember()]
        PricelistItemSearch,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePricelistItems, Description = "Enable access to method that removes pricelist item by id or natural keys.")]
        [EnumMember()]
        PricelistItemRemove,
        /// <summary>
        /// ManageOrders holds eight members, OrderCreate at 338 to OrderSupply at 345.
        /// OrderResumeSearch, OrderConsume and OrderSupply are 343, 344 and 345. As a worked case,
        /// OrderConsume is the seventh order member, so its value is 338 plus 6.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageOrders, Description = "Enable access to method that creates order.")]
        [EnumMember()]
        OrderCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageOrders, Description = "Enable access to method that reads order by id or natural keys.")]
        [EnumMember()]
        OrderRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageOrders, Description = "Enable access to method that updates order.")]
        [EnumMember()]
        OrderUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageOrders, Description = "Enable access to method that deletes order by id or natural keys.")]
        [EnumMember()]
        OrderDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageOrders, Description = "Enable access to method that searches orders by predicate.")]
        [EnumMember()]
        OrderSearch,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageOrders, Description = "Enable access to method that searches order resumes by predicate.")]
        [EnumMember()]
        OrderResumeSearch,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageOrders, Description = "Enable access to method that consumes order.")]
        [EnumMember()]
        OrderConsume,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageOrders, Description = "Enable access to method that supplies order.")]
        [EnumMember()]
        OrderSupply,
        /// <summary>
        /// OrderItemCreate through OrderItemResumeSearch occupy 346 to 351 under ManageOrderItems.
        /// OrderItemResumeSearch at 351 and OrderItemSearch at 350 are distinct values.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageOrderItems, Description = "Enable access to method that creates order item.")]
        [EnumMember()]
        OrderItemCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageOrderItems, Description = "Enable access to method that reads order item by id or natural keys.")]
        [EnumMember()]
        OrderItemRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageOrderItems, Description = "Enable access to method that updates order item.")]
        [EnumMember()]
        OrderItemUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageOrderItems, Description = "Enable access to method that deletes order item by id or natural keys.")]
        [EnumMember()]
        OrderItemDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageOrderItems, Description = "Enable access to method that searches order items by predicate.")]
        [EnumMember()]
        OrderItemSearch,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageOrderItems, Description = "Enable access to method that searches order item resumes by predicate.")]
        [EnumMember()]
        OrderItemResumeSearch,
        /// <summary>
        /// ManageDocumentSplits spans DocumentSplitCreate at 352 to DocumentSplitSearch at 356.
        /// This starts the document family: splits, groups and documents.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDocumentSplits, Description = "Enable access to method that creates document split.")]
        [EnumMember()]
        DocumentSplitCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDocumentSplits, Description = "Enable access to method that reads document split by id or natural keys.")]
        [EnumMember()]
        DocumentSplitRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDocumentSplits, Description = "Enable access to method that updates document split.")]
        [EnumMember()]
        DocumentSplitUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDocumentSplits, Description = "Enable access to method that deletes document split.")]
        [EnumMember()]
        DocumentSplitDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDocumentSplits, Description = "Enable access to method that searches document splits by predicate.")]
        [EnumMember()]
        DocumentSplitSearch,
        /// <summary>
        /// ManageDocumentGroups has eight members, DocumentGroupCreate at 357 through
        /// DocumentGroupHandle at 364. ResumeSearch at 362, Approve at 363 and Handle at 364 follow
        /// the usual five.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDocumentGroups, Description = "Enable access to method that creates document group.")]
        [EnumMember()]
        DocumentGroupCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDocumentGroups, Description = "Enable access to method that reads document group by id or natural keys.")]
        [EnumMember()]
        DocumentGroupRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDocumentGroups, Description = "Enable access to method that updates document group.")]
        [EnumMember()]
        DocumentGroupUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDocumentGroups, Description = "Enable access to method that deletes document group.")]
        [EnumMember()]
        DocumentGroupDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDocumentGroups, Description = "Enable access to method that searches document groups by predicate.")]
        [EnumMember()]
        DocumentGroupSearch,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDocumentGroups, Description = "Enable access to method that searches document group resumes by predicate.")]
        [EnumMember()]
        DocumentGroupResumeSearch,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDocumentGroups, Description = "Enable access to method that approves document group.")]
        [EnumMember()]
        DocumentGroupApprove,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDocumentGroups, Description = "Enable access to method that handles document group.")]
        [EnumMember()]
        DocumentGroupHandle,
        /// <summary>
        /// ManageDocuments is the other nine-member category, DocumentCreate at 365 through
        /// DocumentCalculation at 373. DocumentCalculation has no verb suffix, unlike the other
        /// names. Its value still follows from position: it is the ninth document member, giving
        /// 373.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDocuments, Description = "Enable access to method that creates document.")]
        [EnumMember()]
        DocumentCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDocuments, Description = "Enable access to method that reads document by id or natural keys.")]
        [EnumMember()]
        DocumentRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDocuments, Description = "Enable access to method that updates document.")]
        [EnumMember()]
        DocumentUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDocuments, Description = "Enable access to method that deletes document by id or natural keys.")]
        [EnumMember()]
        DocumentDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDocuments, Description = "Enable access to method that searches documents by predicate.")]
        [EnumMember()]
        DocumentSearch,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDocuments, Description = "Enable access to method that searches document resumes by predicate.")]
        [EnumMember()]
        DocumentResumeSearch,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDocuments, Description = "Enable access to method that approves document.")]
        [EnumMember()]
        DocumentApprove,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDocuments, Description = "Enable access to method that saves document.")]
        [EnumMember()]
        DocumentSave,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDocuments, Description = "Enable access to method that creates document calculation.")]
        [EnumMember()]
        DocumentCalculation,
        /// <summary>
        /// LotCreate through LotResumeSearch take 374 to 379 under ManageLots. The ManageLots value
        /// also appears on SaleResumeSearch at the end of the enum. A lookup by that category
        /// therefore yields seven members, not six.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageLots, Description = "Enable access to method that creates lot.")]
        [EnumMember()]
        LotCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageLots, Description = "Enable access to method that reads lot by id or natural keys.")]
        [EnumMember()]
        LotRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageLots, Description = "Enable access to method that updates lot.")]
        [EnumMember()]
        LotUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageLots, Description = "Enable access to method that deletes lot by id or natural keys.")]
        [EnumMember()]
        LotDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageLots, Description = "Enable access to method that searches lots by predicate.")]
        [EnumMember()]
        LotSearch,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageLots, Description = "Enable access to method that searches lot resumes by predicate.")]
        [EnumMember()]
        LotResumeSearch,
        /// <summary>
        /// ManagePayoffs has three members: PayoffRead 380, PayoffSearch 381 and PayoffResumeSearch
        /// 382. There is no create, update or delete member.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePayoffs, Description = "Enable access to method that reads payoff by id or natural keys.")]
        [EnumMember()]
        PayoffRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePayoffs, Description = "Enable access to method that searches payoffs by predicate.")]
        [EnumMember()]
        PayoffSearch,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePayoffs, Description = "Enable access to method that searches payoff resumes by predicate.")]
        [EnumMember()]
        PayoffResumeSearch,
        /// <summary>
        /// GiftcardCreate, GiftcardRead, GiftcardUpdate and GiftcardSearch occupy 383 to 386 under
        /// ManageGiftcards. The category has no Delete member.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageGiftcards, Description = "Enable access to method that creates giftcard.")]
        [EnumMember()]
        GiftcardCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageGiftcards, Description = "Enable access to method that reads giftcard by id or natural keys.")]
        [EnumMember()]
        GiftcardRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageGiftcards, Description = "Enable access to method that updates giftcard.")]
        [EnumMember()]
        GiftcardUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageGiftcards, Description = "Enable access to method that searches giftcards by predicate.")]
        [EnumMember()]
        GiftcardSearch,
        /// <summary>
        /// DocumentMarkSave at 387 and DocumentMarkSearch at 388 form ManageDocumentMarks. It is a
        /// separate FieldCategoryType from ManageMarks at 125 to 130 and from ManageDocuments.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDocumentMarks, Description = "Enable access to method that saves document marks by predicate.")]
        [EnumMember()]
        DocumentMarkSave,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageDocumentMarks, Description = "Enable access to method that searches document marks by predicate.")]
        [EnumMember()]
        DocumentMarkSearch,
        /// <summary>
        /// ManageBalances holds BalanceRead 389, BalanceSave 390, BalanceSearch 391 and
        /// BalanceResumeSearch 392. Save sits between Read and Search here, so it is the second
        /// value of the group.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBalances, Description = "Enable access to method that reads balance by id or natural keys.")]
        [EnumMember()]
        BalanceRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBalances, Description = "Enable access to method that saves balance.")]
        [EnumMember()]
        BalanceSave,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBalances, Description = "Enable access to method that searches balances by predicate.")]
        [EnumMember()]
        BalanceSearch,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageBalances, Description = "Enable access to method that searches balance resumes by predicate.")]
        [EnumMember()]
        BalanceResumeSearch,
        /// <summary>
        /// ContractCreate through ContractSearch take 393 to 397 under ManageContracts.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageContracts, Description = "Enable access to method that creates contract.")]
        [EnumMember()]
        ContractCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageContracts, Description = "Enable access to method that reads contract by id or natural keys.")]
        [EnumMember()]
        ContractRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageContracts, Description = "Enable access to method that updates contract.")]
        [EnumMember()]
        ContractUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageContracts, Description = "Enable access to method that deletes contract by id or natural keys.")]
        [EnumMember()]
        ContractDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageContracts, Description = "Enable access to method that searches contracts by predicate.")]
        [EnumMember()]
        ContractSearch,
        /// <summary>
        /// ManageInvoices spans InvoiceCreate at 398 to InvoiceSearch at 402. InvoiceUpdate is 400.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageInvoices, Description = "Enable access to method that creates invoice.")]
        [EnumMember()]
        InvoiceCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageInvoices, Description = "Enable access to method that reads invoice by id or natural keys.")]
        [EnumMember()]
        InvoiceRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageInvoices, Description = "Enable access to method that updates invoice.")]
        [EnumMember()]
        InvoiceUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageInvoices, Description = "Enable access to method that deletes invoice by id or natural keys.")]
        [EnumMember()]
        InvoiceDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageInvoices, Description = "Enable access to method that searches invoices by predicate.")]
        [EnumMember()]
        InvoiceSearch,
        /// <summary>
        /// ManagePayments has six members, PaymentCreate at 403 through PaymentApprove at 408.
        /// PaymentApprove is a separate value from PaymentUpdate at 405.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePayments, Description = "Enable access to method that creates payment.")]
        [EnumMember()]
        PaymentCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePayments, Description = "Enable access to method that reads payment by id or natural keys.")]
        [EnumMember()]
        PaymentRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePayments, Description = "Enable access to method that updates payment.")]
        [EnumMember()]
        PaymentUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePayments, Description = "Enable access to method that deletes payment by id or natural keys.")]
        [EnumMember()]
        PaymentDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePayments, Description = "Enable access to method that searches payments by predicate.")]
        [EnumMember()]
        PaymentSearch,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManagePayments, Description = "Enable access to method that approves payment.")]
        [EnumMember()]
        PaymentApprove,
        /// <summary>
        /// SubscriptionCreate through SubscriptionSearch occupy 409 to 413 under
        /// ManageSubscriptions, the last five-member category in the enum.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageSubscriptions, Description = "Enable access to method that creates subscription.")]
        [EnumMember()]
        SubscriptionCreate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageSubscriptions, Description = "Enable access to method that reads subscription by id or natural keys.")]
        [EnumMember()]
        SubscriptionRead,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageSubscriptions, Description = "Enable access to method that updates subscription.")]
        [EnumMember()]
        SubscriptionUpdate,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageSubscriptions, Description = "Enable access to method that deletes subscription by id or natural keys.")]
        [EnumMember()]
        SubscriptionDelete,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageSubscriptions, Description = "Enable access to method that searches subscriptions by predicate.")]
        [EnumMember()]
        SubscriptionSearch,
        /// <summary>
        /// ReconciliationSave at 414 and ReconciliationRemove at 415 are the two
        /// ManageReconciliations members.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageReconciliations, Description = "Enable access to method that saves reconciliation.")]
        [EnumMember()]
        ReconciliationSave,
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageReconciliations, Description = "Enable access to method that removes reconciliation.")]
        [EnumMember()]
        ReconciliationRemove,
        /// <summary>
        /// SaleResumeSearch is the last member, value 416, and its FieldCategoryType is ManageLots,
        /// the same as LotCreate through LotResumeSearch at 374 to 379. Anything that groups by
        /// category rather than by position lists it with them. Appending a new member after it
        /// would give 417 without shifting any existing value. That is the only place a member can
        /// be added while every stored integer keeps its meaning.
        /// </summary>
        [FieldCategory(FieldCategoryType = FieldCategoryType.ManageLots, Description = "Enable access to method that searches sale resumes by predicate.")]
        [EnumMember()]
        SaleResumeSearch
    }
}

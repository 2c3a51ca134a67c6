/*
 * Builds the domain entities for one imported restaurant within a culture: an organisation, an
 * employee with a login user, a branch, groups, an article split with its article groups, and
 * articles. The create methods read FoodHouseCulture for the culture code and
 * FoodHouseCulture.FoodHouseData for the emplacement and timestamp, so both must be set first.
 * Later entities take the current Organisation and ArticleSplit by reference. OrganisationCreate
 * must therefore run before EmployeeCreate, BranchCreate and ArticleAdd, and ArticleSplitCreate
 * before ArticleGroupAdd; otherwise those entities are linked to null.
 */
#region Using directives
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Model;
using ValsaVik.Business.Library.Model.Framework;
using ValsaVik.Business.Library.Model.Framework.Common;
using ValsaVik.Business.Library.Model.Framework.Multilanguage;
using ValsaVik.Business.Library.Model.Framework.Owner;
using ValsaVik.Business.Library.Model.Framework.Security;
using ValsaVik.Business.Library.Model.Stock;
using System;
using System.Collections.Generic;
#endregion

namespace ValsaVik.Business.Library.Integration.FoodHouse
{
    public class FoodHouseRestaurant
    {
        public FoodHouseCulture FoodHouseCulture { get; set; }
        public String Url { get; set; }

        public Organisation Organisation { get; set; }
        public Employee Employee { get; set; }
        public Branch Branch { get; set; }
        public List<Group> Groups { get; set; }

        public ArticleSplit ArticleSplit { get; set; }
        public List<ArticleGroup> ArticleGroups { get; set; }
        public Dictionary<String, Article> Articles { get; set; }

        /// <summary>
        /// Does nothing if an organisation already exists. The single code is used as Code, IDNO
        /// and Name.
        /// </summary>
        public void OrganisationCreate(String code, OrganisationActionType organisationActionType)
        {
            if (Organisation == null)
            {
                Organisation = new Organisation()
                {
                    Emplacement = FoodHouseCulture.FoodHouseData.Emplacement,
                    Code = code,
                    IDNO = code,
                    Name = code,
                    RegisteredOn = FoodHouseCulture.FoodHouseData.DateTimeOffset,
                    OrganisationActionType = new Flags<OrganisationActionType>(organisationActionType),
                    Filestreams = new List<Filestream>()
                };
            }
        }

        /// <summary>
        /// The user's password is a new random GUID written as 32 hex digits without dashes. The
        /// same code becomes both the person's first name and the user code.
        /// </summary>
        public void EmployeeCreate(String code, EmployeeActorType employeeActorType, Boolean isDefault, Boolean isActive)
        {
            if (Employee == null)
            {
                Employee = new Employee()
                {
                    Person = new Person() { Emplacement = FoodHouseCulture.FoodHouseData.Emplacement, FirstName = code, User = new User() { Emplacement = FoodHouseCulture.FoodHouseData.Emplacement, Code = code, Password = Guid.NewGuid().ToString("N") } },
                    Organisation = Organisation,
                    EmployeeActorType = employeeActorType,
                    IsDefault = isDefault,
                    State = new State() { IsActive = isActive },
                    Filestreams = new List<Filestream>()
                };
            }
        }

        public void BranchCreate(String code, String name, BranchActionType branchActionType)
        {
            if (Branch == null)
            {
                // UpdatedOn and DeletedOn are both set to the import timestamp. Names holds one
                // entry for the current culture, while descriptions and schedules start empty.
                Branch = new Branch()
                {
                    Organisation = Organisation,
                    Code = code,
                    Name = name,
                    Names = new KeyValue[] { new KeyValue(FoodHouseCulture.Culture.Code, name) },
                    Descriptions = new KeyValue[0],
                    Schedules = new KeyValue[0],
                    BranchActionType = new Flags<BranchActionType>(branchActionType),
                    UpdatedOn = FoodHouseCulture.FoodHouseData.DateTimeOffset,
                    DeletedOn = FoodHouseCulture.FoodHouseData.DateTimeOffset,
                    Filestreams = new List<Filestream>()
                };
            }
        }

        /// <summary>
        /// Unlike FoodHouseData.GroupAdd, this appends on every call, so repeated names produce
        /// separate groups. When names is omitted, a single entry for the current culture is built
        /// from name.
        /// </summary>
        public Group GroupAdd(Split split, String name, KeyValue[] names = null)
        {
            if (Groups == null) { Groups = new List<Group>(); }

            Group group = new Group() { Split = split, Code = name, Name = name, Names = names, Branches = new List<Branch>() };

            if (group.Names == null) { group.Names = new KeyValue[] { new KeyValue(FoodHouseCulture.Culture.Code, name) }; }

            Groups.Add(group);

            return group;
        }

        /// <summary>
        /// Replaces any existing split on every call, unlike the other create methods, which keep
        /// an existing instance.
        /// </summary>
        public void ArticleSplitCreate(String code, SplitActionType splitActionType)
        {
            ArticleSplit = new ArticleSplit()
            {
                Organisation = Organisation,
                Code = code,
                SplitActionType = splitActionType,
                Name = code
            };
        }

        /// <summary>
        /// Links the group to the current ArticleSplit and appends without checking codes, so
        /// duplicate codes are possible.
        /// </summary>
        public ArticleGroup ArticleGroupAdd(String code, String name)
        {
            if (ArticleGroups == null) { ArticleGroups = new List<ArticleGroup>(); }

            ArticleGroup articleGroup;

            ArticleGroups.Add(articleGroup = new ArticleGroup()
            {
                ArticleSplit = ArticleSplit,
                Code = code,
                Name = name,
                Names = new KeyValue[] { new KeyValue(FoodHouseCulture.Culture.Code, name) },
                UpdatedOn = FoodHouseCulture.FoodHouseData.DateTimeOffset,
                DeletedOn = FoodHouseCulture.FoodHouseData.DateTimeOffset,
                Articles = new List<Article>(),
                Filestreams = new List<Filestream>()
            });

            return articleGroup;
        }

        /// <summary>
        /// Articles are keyed by code, so a repeat call returns the stored article and ignores the
        /// new name. Each new article carries the CompositeOut action flag.
        /// </summary>
        public Article ArticleAdd(String code, String name)
        {
            if (Articles == null) { Articles = new Dictionary<String, Article>(); }

            if (!Articles.ContainsKey(code))
            {
                Articles.Add(code, new Article()
                {
                    Organisation = Organisation,
                    Code = code,
                    Name = name,
                    Names = new KeyValue[] { new KeyValue(FoodHouseCulture.Culture.Code, name) },
                    ArticleActionType = new Flags<ArticleActionType>(ArticleActionType.CompositeOut),
                    UpdatedOn = FoodHouseCulture.FoodHouseData.DateTimeOffset,
                    DeletedOn = FoodHouseCulture.FoodHouseData.DateTimeOffset,
                    Filestreams = new List<Filestream>()
                });
            }

            return Articles[code];
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using PortableServices.Helpers;
using ValsaVik.Business.Library.Integration.Jaldaria;
using ValsaVik.Business.Library.Model.Framework.Owner;
using ValsaVik.Business.Library.Model.Stock;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using ValsaVik.Business.Library.Common;

namespace PortableServices.Extensions
{
    public static class Extensions
    {
        /// <summary>
        /// Returns 0 when Settings is null, has no "cake" key, or its value is not an integer; for
        /// example a value of "2" gives 2.
        /// </summary>
        public static int GetCake(this Lot lot)
        {
            var r = lot.Settings?.FirstOrDefault(x => x.Key == "cake");
            if (r != null)
            {
                int cake = 0;
                if (int.TryParse(r.Value, out cake))
                {
                    return cake;
                }
            }
            return 0;
        }

        public static void AddCake(this Lot lot, int? cake)
        {
            if (!cake.HasValue) return;
            // Replaces the whole Settings array with a single "cake" entry, so any settings the
            // lot held before are dropped.
            lot.Settings = new List<KeyValue>
            {
                new KeyValue("cake", cake.ToString())
            }.ToArray();
        }

        public static IList<PostGroup> SortByOrder(this IList<PostGroup> list)
        {
            if (list == null) return null;
            // Orders by the "order" value as a number, so "2" sorts before "10"; groups without
            // that setting, or with a non-numeric one, count as 0.
            return list.OrderBy(x => int.TryParse(x.Settings?.FirstOrDefault(g => g.Key == "order")?.Value, out int order) ? order : 0).ToList();
        }

        public static bool IsDelivery(this Article article)
        {
            var setting = article.Settings?.FirstOrDefault(x => x.Key == "is_delivery");
            // Only the exact value "1" counts; a missing setting or any other value means not
            // delivery.
            return setting != null && setting.Value == "1";
        }

        public static string SettingValue(this Article article, string settingKey)
        {
            // Returns an empty string, never null, when Settings, the key or its value is missing.
            string result = string.Empty;
            try
            {
                var setting = article.Settings?.FirstOrDefault(x => x.Key == settingKey);
                if (!string.IsNullOrEmpty(setting?.Value))
                {
                    result = setting.Value;
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        public static int GroupPosition(this Article article, string groupCode)
        {
            // 999 is returned when there is no "category" setting, no entry for groupCode, or the
            // JSON cannot be read.
            int result = 999;
            try
            {
                var setting = article.Settings?.FirstOrDefault(x => x.Key == "category");
                if (!string.IsNullOrEmpty(setting?.Value))
                {
                    // The "category" value holds a JSON list of key-value pairs, and keys match
                    // groupCode ignoring case, so "PIZZA" matches "pizza".
                    var list = JsonConvert.DeserializeObject<List<KeyValue>>(setting.Value);
                    var val = list?.FirstOrDefault(x => string.Equals(x.Key, groupCode, StringComparison.OrdinalIgnoreCase));
                    if (!string.IsNullOrEmpty(val?.Value))
                    {
                        // TryParse writes 0 into result when the value is not an integer, so a
                        // non-numeric position yields 0 rather than 999.
                        int.TryParse(val.Value, out result);
                    }
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        public static bool IsSauce(this Article article)
        {
            return article.Code.ToLower().Contains("sauce");
        }

        public static string GetCode(this Article article)
        {
            // Keeps only digits, so a code of "A-12b3" becomes "123" and a code with no digits
            // becomes an empty string.
            return new Regex("[^\\d]").Replace(article.Code, "");
        }

        public static Document ToDocument(this JaldariaOrder order)
        {
            if (order == null) return null;
            // Both sums take the order total, while each lot carries the unit price of its
            // article.
            var result = new Document()
            {
                CreatedOn = order.CreatedOn,
                CreditSum = order.Total,
                DebitSum = order.Total,
                Lots = new List<Lot>()
            };
            foreach (var item in order.Dishes)
            {
                var lot = new Lot()
                {
                    Article = item.ArticleDish,
                    Quantity = item.Quantity,
                    CreditPrice = item.ArticleDish.Price,
                    Lots = new List<Lot>()
                };
                // AddCake only skips null, so without this check a cake of 0 would still be
                // written as a setting.
                if (item.Cake > 0)
                {
                    lot.AddCake(item.Cake);
                }
                if (item.Toppings != null)
                {
                    foreach (var top in item.Toppings)
                    {
                        lot.Lots.Add(new Lot()
                        {
                            Article = top.ArticleTopping,
                            Quantity = top.Quantity,
                            CreditPrice = top.ArticleTopping.Price
                        });
                    }
                }
                if (item.ArticleSauce != null)
                {
                    lot.Lots.Add(new Lot()
                    {
                        Article = item.ArticleSauce,
                        Quantity = item.Quantity,
                        CreditPrice = item.ArticleSauce.Price
                    });
                }
                result.Lots.Add(lot);
            }
            return result;
        }

        public static JaldariaOrder BindDeliveryInfo(this JaldariaOrder order, CartDeliveryInfo info)
        {
            order.UserId = info.UserId.ToString();
            order.Uid = info.Uid;
            order.PayType = info.PaymentType;
            order.OrderType = info.OrderType;
            order.Name = info.Name;
            order.Phone = info.Phone;
            order.Email = info.Email;
            if (!string.IsNullOrWhiteSpace(info.City?.Code))
            {
                // int.Parse throws if the city code is not an integer; a blank code leaves City
                // unchanged.
                order.City = int.Parse(info.City.Code);
            }
            order.DiscountCard = info.DiscountCard;
            order.Comment = info.Comment;

            // Reservations with a restaurant take the restaurant address, party size and time;
            // every other case takes the street address fields.
            if (info.Restaurant != null && info.OrderType == OrderType.Preorder)
            {
                order.Address = info.Restaurant.Addresses.GetSense();
                if (!string.IsNullOrWhiteSpace(info.PersonsNumber))
                {
                    int per = 0;
                    if (int.TryParse(info.PersonsNumber, out per))
                    {
                        order.Persons = per;
                    }
                }
                order.Hour = info.Hour;
                order.Minute = info.Minutes;
            }
            else
            {
                order.Street = info.Street;
                order.Apartment = info.Appartment;
                order.Floor = info.Floor;

                order.Access = info.Entrance;
                order.Code = info.EntranceCode;
                order.House = info.Block;
            }

            return order;
        }

        public static JaldariaOrder ToJaldariaOrder(this Document document)
        {
            if (document == null) return null;
            var order = new JaldariaOrder()
            {
                OrderType = OrderType.Delivery,
                PayType = PayType.Cash,
                Dishes = new List<JaldariaOrderDish>(),
                Total = document.CreditSum.GetValueOrDefault()
            };
            foreach (var item in document.Lots)
            {
                var dish = new JaldariaOrderDish()
                {
                    Id = item.Article.GetCode(),
                    Quantity = item.Quantity.GetValueOrDefault(),
                    Cake = item.GetCake()
                };
                // A lot with no child lots becomes a dish with Toppings left unset rather than
                // empty.
                if (item.Lots == null)
                {
                    order.Dishes.Add(dish);
                    continue;
                }
                dish.Toppings = new List<JaldariaOrderDishTopping>();
                foreach (var lot in item.Lots)
                {
                    if (lot.Article.IsSauce() == false)
                    {
                        dish.Toppings.Add(new JaldariaOrderDishTopping()
                        {
                            Id = lot.Article.GetCode(),
                            Quantity = lot.Quantity.GetValueOrDefault()
                        });
                    }
                    else
                    {
                        int id;
                        // Sauce ids must be numeric, so a sauce whose code has no digits is
                        // skipped; a "sauce_2_option" setting routes the sauce to the second slot.
                        if (int.TryParse(lot.Article.GetCode(), out id))
                        {
                            if (ValsaVik.Business.Library.Common.KeyValue.Find(lot.Article.Settings, "sauce_2_option") == null)
                                dish.SauseId = id;
                            else
                                dish.SauseTwoId = id;
                        }
                    }
                }
                order.Dishes.Add(dish);
            }
            return order;

        }
    }
}

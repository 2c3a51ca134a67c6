/*
 * Keeps one shared cart document plus pending sub-lot selections, recomputes the cart's totals and
 * raises change events. Toppings and options chosen for an article wait in three dictionaries
 * keyed by article id. They get there through ApplyLot, SaveArticleTopping or SaveArticleOption.
 * SaveItem or SaveLot then moves them into the new or edited lot's child lots and drops the key,
 * so each pending selection is used at most once. Most cart changes end in CalcCart, which sums
 * prices and raises ECartItemChangedEvent. GoToStep tracks the order state and starts a fresh cart
 * once the order is sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValsaVik.Business.Library.Integration.Jaldaria;
using ValsaVik.Business.Library.Model.Stock;
using PortableServices.Events;
using PortableServices.Extensions;

namespace PortableServices.Helpers
{
    public class CartHelper
    {
        /// <summary>
        /// The shared instance that callers reach through Instance.
        /// </summary>
        private static readonly CartHelper _instance = new();
        /// <summary>
        /// Starts with an empty Lots list, so SaveItem(Lot), SaveLot and RemoveItem can use Lots
        /// without a null check.
        /// </summary>
        private Document _cart = new()
        {
            Lots = new List<Lot>()
        };

        /// <summary>
        /// Pending non-sauce sub-lots per article id. They wait here until SaveItem or SaveLot
        /// attaches them to a cart lot.
        /// </summary>
        private Dictionary<Guid?, List<Lot>> ArticleToppings = new();
        public Dictionary<Guid?, List<Lot>> ArticleOptions = new();
        public Dictionary<Guid?, List<Lot>> ArticleOptions2 = new();
        
        public Lot SelectedLot { get; set; }
        public static CartHelper Instance => _instance;

        public event CartItemChangedEvent ECartItemChangedEvent;
        public event ToppingChangedEvent ToppingChangedEvent;
        public event CartStateChangeEvent ECartStateChangeEvent;
        
        public Document GetCart() => _cart;

        /// <summary>
        /// Replaces all three dictionaries, so pending choices for every article are lost. The
        /// child lots are then split by IsSauce: non-sauce go into ArticleToppings and sauces into
        /// ArticleOptions, while ArticleOptions2 stays empty. The new lists hold the same Lot
        /// objects as lot.Lots.
        /// </summary>
        public void ApplyLot(Lot lot)
        {
            ArticleToppings = new Dictionary<Guid?, List<Lot>>();
            ArticleOptions = new Dictionary<Guid?, List<Lot>>();
            ArticleOptions2 = new Dictionary<Guid?, List<Lot>>();
            if (lot.Lots == null) return;
            ArticleToppings.Add(lot.Article.Id, lot.Lots.Where(x => !x.Article.IsSauce()).ToList());
            ArticleOptions.Add(lot.Article.Id, lot.Lots.Where(x => x.Article.IsSauce()).ToList());
        }
        #region Basket

        /// <summary>
        /// The quantity is a delta. For example, a lot with Quantity 2 given -2 reaches 0 and is
        /// removed from the cart. A positive result keeps the lot and records the cake.
        /// </summary>
        public void SaveItem(Lot lot, decimal quantity, int? cake = null)
        {
            if (lot == null) return;
            lot.Quantity += quantity;
            if (lot.Quantity <= 0)
            {
                _cart.Lots.Remove(lot);
            }
            else
            {
                lot.AddCake(cake);
            }
            CalcCart();
        }
        
        /// <summary>
        /// An article with options always becomes a new lot that carries its pending sub-lots, so
        /// two such lots are never merged. Other articles are merged into the first cart lot with
        /// the same article id: adding one twice gives one lot with Quantity 2. A quantity of zero
        /// or less adds nothing, but totals are still recomputed and the event still fires.
        /// </summary>
        public void SaveItem(Article art, decimal quantity, int? cake = null)
        {
            _cart ??= new Document { Lots = new List<Lot>() };
            if (quantity > 0)
            {
                var newItem = new Lot
                {
                    Article = art,
                    Quantity = quantity,
                    CreditPrice = art.Price,
                    DebitPrice = art.Price
                };
                if (SharedArticleHelper.IsArticleHasOptions(art))
                {
                    if (ArticleToppings.ContainsKey(art.Id))
                    {
                        // The lot takes the dictionary's own list. Removing the key leaves that
                        // list owned by the lot, which is why options can then be appended to it.
                        newItem.Lots = ArticleToppings[art.Id];
                        ArticleToppings.Remove(art.Id);
                    }
                    if (ArticleOptions.ContainsKey(art.Id))
                    {
                        newItem.Lots ??= new List<Lot>();
                        newItem.Lots.AddRange(ArticleOptions[art.Id]);
                        ArticleOptions.Remove(art.Id);
                    }
                    if (ArticleOptions2.ContainsKey(art.Id))
                    {
                        newItem.Lots ??= new List<Lot>();
                        newItem.Lots.AddRange(ArticleOptions2[art.Id]);
                        ArticleOptions2.Remove(art.Id);
                    }
                    newItem.AddCake(cake);
                    _cart.Lots.Add(newItem);
                }
                else
                {
                    // A merged lot keeps its existing prices; the new article's price is not
                    // applied to it.
                    var firstLotOrDefault = _cart.Lots.FirstOrDefault(x => x.Article.Id == art.Id);
                    if (firstLotOrDefault != null)
                    {
                        firstLotOrDefault.AddCake(cake);
                        firstLotOrDefault.Quantity += quantity;
                    }
                    else _cart.Lots.Add(newItem);
                }
            }
            CalcCart();
        }
        
        public Lot GetItem(Article article)
        {
            return null;
        }
        
        public void RemoveItem(Lot lot)
        {
            if (_cart == null || lot == null) return;
            _cart.Lots.Remove(lot);
            CalcCart();
        }
        
        /// <summary>
        /// Each lot sums its own price times quantity, plus every child's quantity times price
        /// times the parent quantity. For example, a parent priced 10 with Quantity 2 and a child
        /// priced 1.5 with Quantity 2 gives 20 + 2 × 1.5 × 2 = 26. The event is raised even when
        /// there is no cart.
        /// </summary>
        private void CalcCart()
        {
            if (_cart?.Lots != null)
            {
                // Both cart totals are reset before accumulating, so repeated calls don't add
                // twice.
                _cart.DebitSum = _cart.CreditSum = 0m;
                foreach (var lot in _cart.Lots)
                {
                    if (lot.DebitPrice != null)
                        lot.DebitSum = lot.DebitPrice * lot.Quantity;
                    if (lot.CreditPrice != null)
                        lot.CreditSum = lot.CreditPrice * lot.Quantity;
                    if (lot.Lots != null)
                    {
                        foreach (var l in lot.Lots)
                        {
                            if (l.DebitPrice != null) lot.DebitSum += l.Quantity * l.DebitPrice * lot.Quantity;
                            if (l.CreditPrice != null) lot.CreditSum += l.Quantity * l.CreditPrice * lot.Quantity;
                        }
                    }
                    _cart.DebitSum += lot.DebitSum;
                    _cart.CreditSum += lot.CreditSum;
                }
            }
            OnECartItemChangedEvent(new CartItemChangedEventArgs { Cart = _cart });
        }
        #endregion
        #region Toppings
        /// <summary>
        /// Drops an article's pending entry from whichever dictionary is passed in. A null article
        /// or a missing key does nothing.
        /// </summary>
        public void ClearArticleOption(Dictionary<Guid?, List<Lot>> source, Article art)
        {
            if (art == null) return;
            if (source.ContainsKey(art.Id))
            {
                source.Remove(art.Id);
            }
        }

        /// <summary>
        /// Works on any pending dictionary, such as ArticleOptions or ArticleOptions2. The qty is a
        /// delta added to the lot with the same option id, and a missing option price counts as 0.
        /// Lots at zero or less are filtered out when stored, so adding 1 and then -1 removes the
        /// option. No event is raised.
        /// </summary>
        public void SaveArticleOption(Dictionary<Guid?, List<Lot>> source, Article article, Article option, decimal qty)
        {
            if (article == null || option == null) return;
            var list = source.ContainsKey(article.Id) ? source[article.Id] : new List<Lot>();
            list ??= new List<Lot>();

            var lot = list.FirstOrDefault(x => x.Article.Id == option.Id);
            if (lot != null)
            {
                lot.Quantity += qty;
            }
            else
            {
                list.Add(new Lot
                {
                    Article = option,
                    Quantity = qty,
                    CreditPrice = option.Price ?? 0,
                    DebitPrice = option.Price ?? 0
                });
            }
            // Every sub-lot's sums are refreshed, not just the changed one. A null price or
            // quantity gives a null sum.
            foreach (var l in list)
            {
                l.CreditSum = l.Quantity * l.CreditPrice;
                l.DebitSum = l.Quantity * l.DebitPrice;
            }


            if (!source.ContainsKey(article.Id))
            {
                source.Add(article.Id, list.Where(x => x.Quantity > 0).ToList());
            }
            else source[article.Id] = list.Where(x => x.Quantity > 0).ToList();
        }
        
        /// <summary>
        /// Sums price times quantity over the article's pending toppings, skipping null values. The
        /// result is for one parent unit and is not multiplied by any cart quantity.
        /// </summary>
        public decimal GetToppingsAmountByProduct(Article article)
        {
            if (article == null || ArticleToppings == null || !ArticleToppings.ContainsKey(article.Id))
                return 0;
            return ArticleToppings[article.Id].Where(x => x.DebitPrice != null && x.Quantity != null).Sum(x => (x.DebitPrice.Value * x.Quantity.Value));
        }
        
        /// <summary>
        /// Same steps as SaveArticleOption, but fixed to ArticleToppings and keeping a null topping
        /// price as null.
        /// </summary>
        public void SaveArticleTopping(Article article, Article topping, decimal qty)
        {
            if (article == null || topping == null || ArticleToppings == null) return;
            var list = ArticleToppings.ContainsKey(article.Id) ? ArticleToppings[article.Id] : new List<Lot>();
            list ??= new List<Lot>();

            var lot = list.FirstOrDefault(x => x.Article.Id == topping.Id);
            if (lot != null)
            {
                lot.Quantity += qty;
            }
            else
            {
                list.Add(new Lot
                {
                    Article = topping,
                    Quantity = qty,
                    CreditPrice = topping.Price,
                    DebitPrice = topping.Price
                });
            }
            foreach (var l in list)
            {
                l.CreditSum = l.Quantity * l.CreditPrice;
                l.DebitSum = l.Quantity * l.DebitPrice;
            }

            if (!ArticleToppings.ContainsKey(article.Id))
            {
                ArticleToppings.Add(article.Id, list.Where(x => x.Quantity > 0).ToList());
            }
            else ArticleToppings[article.Id] = list.Where(x => x.Quantity > 0).ToList();
            // Added is true whenever a new topping lot was created, even if the qty given was
            // negative and the lot was then filtered out.
            OnToppingChangedEvent(new ToppingChangedEventArgs { Added = lot == null, Topping = topping });
        }

        protected virtual void OnECartItemChangedEvent(CartItemChangedEventArgs args)
        {
            ECartItemChangedEvent?.Invoke(this, args);
        }
        #endregion
        #region OrderStatus
        public CartState CurrentState { get; private set; }
        /// <summary>
        /// For Sent, the delivery info and the cart are replaced before the state event fires, so
        /// handlers see the empty cart. No item-changed event is raised here.
        /// </summary>
        public void GoToStep(CartState state)
        {
            CurrentState = state;
            if (state == CartState.Sent)
            {
                DeliveryInfo = new CartDeliveryInfo();
                _cart = new Document { Lots = new List<Lot>() };
            }
            ECartStateChangeEvent?.Invoke(this, new CartStateChangeEventArgs { State = state });
        }
        #endregion
        #region Orders
        public CartDeliveryInfo DeliveryInfo { get; set; } = new ();

        /// <summary>
        /// Only Delivery orders are checked: any lot whose article fails IsDelivery blocks sending.
        /// An empty cart passes, and a null cart also passes because a null result is not equal to
        /// true.
        /// </summary>
        public bool CanSendOrder()
        {
            if (DeliveryInfo.OrderType == OrderType.Delivery)
            {
                return _cart?.Lots.Any(x => !x.Article.IsDelivery()) != true;
            }
            return true;
        }

        public JaldariaOrder SentOrder { get; set; }

        /// <summary>
        /// A null document is accepted. CalcCart then skips the sums and raises the event with a
        /// null Cart.
        /// </summary>
        public void SetCart(Document doc)
        {
            _cart = doc;
            CalcCart();
        }
        #endregion

        /// <summary>
        /// Unlike SaveItem(Lot), the quantity here is absolute, not a delta. Pending sub-lots for
        /// an article with options are moved onto this existing lot.
        /// </summary>
        public void SaveLot(Lot lot, decimal quantity, int cake)
        {
            if (lot == null) return;
            lot.Quantity = quantity;
            if (lot.Quantity <= 0)
            {
                _cart.Lots.Remove(lot);
            }
            else
            {
                if (SharedArticleHelper.IsArticleHasOptions(lot.Article))
                {
                    if (ArticleToppings.ContainsKey(lot.Article.Id))
                    {
                        // Pending toppings replace the lot's current child list, while pending
                        // options are appended to whatever list results.
                        lot.Lots = ArticleToppings[lot.Article.Id];
                        ArticleToppings.Remove(lot.Article.Id);
                    }
                    if (ArticleOptions.ContainsKey(lot.Article.Id))
                    {
                        lot.Lots ??= new List<Lot>();
                        lot.Lots.AddRange(ArticleOptions[lot.Article.Id]);
                        ArticleOptions.Remove(lot.Article.Id);
                    }
                    if (ArticleOptions2.ContainsKey(lot.Article.Id))
                    {
                        lot.Lots ??= new List<Lot>();
                        lot.Lots.AddRange(ArticleOptions2[lot.Article.Id]);
                        ArticleOptions2.Remove(lot.Article.Id);
                    }
                }
                lot.AddCake(cake);
            }
            CalcCart();
        }

        protected virtual void OnToppingChangedEvent(ToppingChangedEventArgs args)
        {
            ToppingChangedEvent?.Invoke(this, args);
        }

        /// <summary>
        /// The item-changed event is raised with null args, so handlers must not assume args is
        /// set.
        /// </summary>
        public void SetOrderType(OrderType orderType)
        {
            DeliveryInfo.OrderType = orderType;
            OnECartItemChangedEvent(null);
        }
    }

    /// <summary>
    /// Carries the state passed to GoToStep to ECartStateChangeEvent handlers.
    /// </summary>
    public class CartStateChangeEventArgs
    {
        public CartState State { get; set; }
    }

    /// <summary>
    /// Passed to ECartItemChangedEvent handlers. CalcCart sets Cart to the current document, which
    /// may be null.
    /// </summary>
    public class CartItemChangedEventArgs
    {
        public Document Cart { get; set; }
        public Lot Lot { get; set; }
    }
}

/*
 * Supplies every fixed string used to call a restaurant web service: the HTTP method and content
 * type, relative endpoint paths, form-encoded query templates and the JSON keys read from each
 * response. Each static property builds a new instance wrapping one string, one index, or both,
 * and callers read Value or Index. Properties come in groups per resource: a Parameters template
 * with a {0} slot for the language, a Url path, then the keys of that resource's fields. Because
 * every getter returns a fresh object, two reads of the same property are never the same
 * reference, so comparisons must use Value or Index. No instance holds shared or mutable state.
 */
using System;
namespace ValsaVik.Business.Library.Integration.Jaldaria
{
	/// <summary>
	/// Closed set of named constants: all constructors are private, so the only instances are the
	/// ones the static properties create.
	/// </summary>
	public class JaldariaParameterType
	{
		/// <summary>
		/// Stays null for instances built with the index-only constructor, such as
		/// RestaurantLatitude and RestaurantLongitude.
		/// </summary>
		private readonly string value;
		/// <summary>
		/// Stays 0 for instances built with the string-only constructor, so an Index of 0 alone
		/// does not tell RestaurantLatitude apart from any plain key.
		/// </summary>
		private readonly int index;
		/// <summary>
		/// Used by nearly every property below; Index is left at its default.
		/// </summary>
		private JaldariaParameterType(string value)
		{
			this.value = value;
		}
		/// <summary>
		/// Used only where a position is needed instead of a key name.
		/// </summary>
		private JaldariaParameterType(int index)
		{
			this.index = index;
		}
		/// <summary>
		/// Used only by RestaurantCoordinates, the one instance that carries both a key and an
		/// index.
		/// </summary>
		private JaldariaParameterType(string value, int index)
		{
			this.value = value;
			this.index = index;
		}
		public string Value
		{
			get
			{
				return this.value;
			}
		}
		public int Index
		{
			get
			{
				return this.index;
			}
		}
		/// <summary>
		/// Goes with WebRequestContentType: the request body is form-encoded, which is the shape of
		/// every Parameters template and of OrderFormat.
		/// </summary>
		public static JaldariaParameterType WebRequestMethod
		{
			get
			{
				return new JaldariaParameterType("POST");
			}
		}
		public static JaldariaParameterType WebRequestContentType
		{
			get
			{
				return new JaldariaParameterType("application/x-www-form-urlencoded");
			}
		}
		/// <summary>
		/// Composite format string whose {0} takes the language:
		/// string.Format(MenuTopParameters.Value, "en") yields "lang=en&amp;id=", with id sent
		/// empty.
		/// </summary>
		public static JaldariaParameterType MenuTopParameters
		{
			get
			{
				return new JaldariaParameterType("lang={0}&id=");
			}
		}
		/// <summary>
		/// Url values are relative paths with no leading slash and a trailing slash.
		/// </summary>
		public static JaldariaParameterType MenuTopUrl
		{
			get
			{
				return new JaldariaParameterType("top_menu/");
			}
		}
		/// <summary>
		/// The same key text ("name", "link", "last_update") appears under separate properties for
		/// each resource, so changing one resource's key leaves the others untouched.
		/// </summary>
		public static JaldariaParameterType MenuTopName
		{
			get
			{
				return new JaldariaParameterType("name");
			}
		}
		public static JaldariaParameterType MenuTopLink
		{
			get
			{
				return new JaldariaParameterType("link");
			}
		}
		public static JaldariaParameterType MenuTopUpdate
		{
			get
			{
				return new JaldariaParameterType("last_update");
			}
		}
		public static JaldariaParameterType MenuParameters
		{
			get
			{
				// Sends both top_menu_id and id with empty values; only lang is filled by
				// formatting.
				return new JaldariaParameterType("lang={0}&top_menu_id=&id=");
			}
		}
		public static JaldariaParameterType MenuUrl
		{
			get
			{
				return new JaldariaParameterType("sub_menu/");
			}
		}
		public static JaldariaParameterType MenuName
		{
			get
			{
				return new JaldariaParameterType("name");
			}
		}
		public static JaldariaParameterType MenuLink
		{
			get
			{
				return new JaldariaParameterType("link");
			}
		}
		public static JaldariaParameterType MenuTop
		{
			get
			{
				return new JaldariaParameterType("top_menu_id");
			}
		}
		public static JaldariaParameterType MenuUpdate
		{
			get
			{
				return new JaldariaParameterType("last_update");
			}
		}
		/// <summary>
		/// Unlike the other templates, this one carries only the language, with no id field.
		/// </summary>
		public static JaldariaParameterType SlidersParameters
		{
			get
			{
				return new JaldariaParameterType("lang={0}");
			}
		}
		public static JaldariaParameterType SlidersUrl
		{
			get
			{
				return new JaldariaParameterType("slider/");
			}
		}
		public static JaldariaParameterType SlidersImage
		{
			get
			{
				return new JaldariaParameterType("image");
			}
		}
		public static JaldariaParameterType SlidersOrder
		{
			get
			{
				return new JaldariaParameterType("order");
			}
		}
		public static JaldariaParameterType SlidersLink
		{
			get
			{
				return new JaldariaParameterType("link");
			}
		}
		public static JaldariaParameterType NewsCategoryParameters
		{
			get
			{
				return new JaldariaParameterType("lang={0}&id=");
			}
		}
		public static JaldariaParameterType NewsCategoryUrl
		{
			get
			{
				return new JaldariaParameterType("news_category/");
			}
		}
		public static JaldariaParameterType NewsCategoryName
		{
			get
			{
				return new JaldariaParameterType("name");
			}
		}
		public static JaldariaParameterType NewsCategoryOrder
		{
			get
			{
				return new JaldariaParameterType("order");
			}
		}
		public static JaldariaParameterType NewsParameters
		{
			get
			{
				// Formatting with "en" gives "lang=en&category_id=&id=", so category_id comes
				// before id here.
				return new JaldariaParameterType("lang={0}&category_id=&id=");
			}
		}
		public static JaldariaParameterType NewsUrl
		{
			get
			{
				return new JaldariaParameterType("news/");
			}
		}
		public static JaldariaParameterType NewsName
		{
			get
			{
				return new JaldariaParameterType("name");
			}
		}
		public static JaldariaParameterType NewsCategory
		{
			get
			{
				return new JaldariaParameterType("category_id");
			}
		}
		public static JaldariaParameterType NewsAnnounce
		{
			get
			{
				return new JaldariaParameterType("announce");
			}
		}
		public static JaldariaParameterType NewsDate
		{
			get
			{
				return new JaldariaParameterType("date");
			}
		}
		public static JaldariaParameterType NewsPhoto
		{
			get
			{
				return new JaldariaParameterType("photo");
			}
		}
		public static JaldariaParameterType NewsLastUpdate
		{
			get
			{
				return new JaldariaParameterType("last_update");
			}
		}
		public static JaldariaParameterType NewsFullLink
		{
			get
			{
				return new JaldariaParameterType("full_link");
			}
		}
		public static JaldariaParameterType NewsSiteLink
		{
			get
			{
				return new JaldariaParameterType("site_link");
			}
		}
		/// <summary>
		/// Same text as MenuTopParameters, NewsCategoryParameters and the other plain lang-and-id
		/// templates, but kept as its own property.
		/// </summary>
		public static JaldariaParameterType CityParameters
		{
			get
			{
				return new JaldariaParameterType("lang={0}&id=");
			}
		}
		public static JaldariaParameterType CityUrl
		{
			get
			{
				return new JaldariaParameterType("city/");
			}
		}
		public static JaldariaParameterType CityName
		{
			get
			{
				return new JaldariaParameterType("name");
			}
		}
		public static JaldariaParameterType CityConnector
		{
			get
			{
				return new JaldariaParameterType("connector");
			}
		}
		public static JaldariaParameterType CityCoordinates
		{
			get
			{
				return new JaldariaParameterType("coordinates");
			}
		}
		public static JaldariaParameterType CityOrder
		{
			get
			{
				return new JaldariaParameterType("order");
			}
		}
		/// <summary>
		/// Mixed-case key, unlike the lower or snake case keys around it; lookups must match this
		/// exact casing.
		/// </summary>
		public static JaldariaParameterType CityShowInDelivery
		{
			get
			{
				return new JaldariaParameterType("ShowInDelivery");
			}
		}
		public static JaldariaParameterType CityOnlyCash
		{
			get
			{
				// Camel case key, again differing in style from the snake case keys such as
				// last_update.
				return new JaldariaParameterType("onlyCash");
			}
		}
		public static JaldariaParameterType ServiceParameters
		{
			get
			{
				return new JaldariaParameterType("lang={0}&id=");
			}
		}
		public static JaldariaParameterType ServiceUrl
		{
			get
			{
				return new JaldariaParameterType("restaurant_params/");
			}
		}
		public static JaldariaParameterType ServiceName
		{
			get
			{
				return new JaldariaParameterType("name");
			}
		}
		public static JaldariaParameterType ServiceIcon
		{
			get
			{
				return new JaldariaParameterType("icon");
			}
		}
		public static JaldariaParameterType RestaurantParameters
		{
			get
			{
				// Adds an empty city field between lang and id; formatting with "en" yields
				// "lang=en&city=&id=".
				return new JaldariaParameterType("lang={0}&city=&id=");
			}
		}
		public static JaldariaParameterType RestaurantUrl
		{
			get
			{
				return new JaldariaParameterType("restaurants/");
			}
		}
		public static JaldariaParameterType RestaurantName
		{
			get
			{
				return new JaldariaParameterType("name");
			}
		}
		public static JaldariaParameterType RestaurantDescription
		{
			get
			{
				return new JaldariaParameterType("description");
			}
		}
		public static JaldariaParameterType RestaurantAddress
		{
			get
			{
				return new JaldariaParameterType("address");
			}
		}
		public static JaldariaParameterType RestaurantPhone
		{
			get
			{
				return new JaldariaParameterType("phone");
			}
		}
		public static JaldariaParameterType RestaurantSchedule
		{
			get
			{
				return new JaldariaParameterType("worktime");
			}
		}
		/// <summary>
		/// Both Value and Index are set here; the 2 equals the number of positions named by
		/// RestaurantLatitude (0) and RestaurantLongitude (1).
		/// </summary>
		public static JaldariaParameterType RestaurantCoordinates
		{
			get
			{
				return new JaldariaParameterType("coordinates", 2);
			}
		}
		/// <summary>
		/// Carries only Index 0, so its Value is null; read Index, not Value, from this instance.
		/// </summary>
		public static JaldariaParameterType RestaurantLatitude
		{
			get
			{
				return new JaldariaParameterType(0);
			}
		}
		/// <summary>
		/// Carries only Index 1 and a null Value, like RestaurantLatitude.
		/// </summary>
		public static JaldariaParameterType RestaurantLongitude
		{
			get
			{
				return new JaldariaParameterType(1);
			}
		}
		public static JaldariaParameterType RestaurantCity
		{
			get
			{
				return new JaldariaParameterType("city");
			}
		}
		public static JaldariaParameterType RestaurantConnector
		{
			get
			{
				return new JaldariaParameterType("connector");
			}
		}
		public static JaldariaParameterType RestaurantService
		{
			get
			{
				// The key is "params", not the "restaurant_params/" path that ServiceUrl names.
				return new JaldariaParameterType("params");
			}
		}
		public static JaldariaParameterType RestaurantPhotos
		{
			get
			{
				return new JaldariaParameterType("photos");
			}
		}
		public static JaldariaParameterType RestaurantNoPreorder
		{
			get
			{
				return new JaldariaParameterType("no_preorder");
			}
		}
		public static JaldariaParameterType ToppingCategoryParameters
		{
			get
			{
				return new JaldariaParameterType("lang={0}&id=");
			}
		}
		public static JaldariaParameterType ToppingCategoryUrl
		{
			get
			{
				return new JaldariaParameterType("topping_category/");
			}
		}
		public static JaldariaParameterType ToppingCategoryName
		{
			get
			{
				return new JaldariaParameterType("name");
			}
		}
		public static JaldariaParameterType ToppingParameters
		{
			get
			{
				// Here id comes before category_id, the reverse of NewsParameters; formatting with
				// "en" gives "lang=en&id=&category_id=".
				return new JaldariaParameterType("lang={0}&id=&category_id=");
			}
		}
		public static JaldariaParameterType ToppingUrl
		{
			get
			{
				return new JaldariaParameterType("topping/");
			}
		}
		public static JaldariaParameterType ToppingName
		{
			get
			{
				return new JaldariaParameterType("name");
			}
		}
		public static JaldariaParameterType ToppingCategory
		{
			get
			{
				// Same key text as NewsCategory; DishCategory uses a different key, "category".
				return new JaldariaParameterType("category_id");
			}
		}
		public static JaldariaParameterType ToppingWeight
		{
			get
			{
				return new JaldariaParameterType("weight");
			}
		}
		public static JaldariaParameterType ToppingPrice
		{
			get
			{
				return new JaldariaParameterType("price");
			}
		}
		public static JaldariaParameterType ToppingConnector
		{
			get
			{
				return new JaldariaParameterType("connector");
			}
		}
		public static JaldariaParameterType ToppingLastUpdate
		{
			get
			{
				return new JaldariaParameterType("last_update");
			}
		}
		public static JaldariaParameterType SauceParameters
		{
			get
			{
				return new JaldariaParameterType("lang={0}&id=");
			}
		}
		public static JaldariaParameterType SauceUrl
		{
			get
			{
				// This spelling is sent exactly as written; the DishSauces and DishSauces2 keys
				// share the same stem.
				return new JaldariaParameterType("souces/");
			}
		}
		public static JaldariaParameterType SauceName
		{
			get
			{
				return new JaldariaParameterType("name");
			}
		}
		public static JaldariaParameterType SauceConnector
		{
			get
			{
				return new JaldariaParameterType("connector");
			}
		}
		public static JaldariaParameterType SauceLastUpdate
		{
			get
			{
				return new JaldariaParameterType("last_update");
			}
		}
		public static JaldariaParameterType DishCategoryParameters
		{
			get
			{
				return new JaldariaParameterType("lang={0}&id=");
			}
		}
		public static JaldariaParameterType DishCategoryUrl
		{
			get
			{
				return new JaldariaParameterType("menu_category/");
			}
		}
		public static JaldariaParameterType DishCategoryName
		{
			get
			{
				return new JaldariaParameterType("name");
			}
		}
		public static JaldariaParameterType DishCategoryParent
		{
			get
			{
				// Key for a category's parent, distinct from the "category_id" key that toppings
				// and news use.
				return new JaldariaParameterType("parent_id");
			}
		}
		public static JaldariaParameterType DishCategoryOrder
		{
			get
			{
				return new JaldariaParameterType("order");
			}
		}
		public static JaldariaParameterType DishCategoryLastUpdate
		{
			get
			{
				return new JaldariaParameterType("last_update");
			}
		}
		public static JaldariaParameterType DishParameters
		{
			get
			{
				// Same text as ToppingParameters, with id before category_id.
				return new JaldariaParameterType("lang={0}&id=&category_id=");
			}
		}
		public static JaldariaParameterType DishUrl
		{
			get
			{
				return new JaldariaParameterType("menu/");
			}
		}
		public static JaldariaParameterType DishName
		{
			get
			{
				return new JaldariaParameterType("name");
			}
		}
		public static JaldariaParameterType DishDescription
		{
			get
			{
				return new JaldariaParameterType("description");
			}
		}
		public static JaldariaParameterType DishWeight
		{
			get
			{
				return new JaldariaParameterType("weight");
			}
		}
		public static JaldariaParameterType DishPrice
		{
			get
			{
				return new JaldariaParameterType("price");
			}
		}
		public static JaldariaParameterType DishIsNew
		{
			get
			{
				return new JaldariaParameterType("is_new");
			}
		}
		public static JaldariaParameterType DishIsDelivery
		{
			get
			{
				return new JaldariaParameterType("is_delivery");
			}
		}
		public static JaldariaParameterType DishHasOptions
		{
			get
			{
				return new JaldariaParameterType("has_options");
			}
		}
		public static JaldariaParameterType DishWeek
		{
			get
			{
				return new JaldariaParameterType("week");
			}
		}
		public static JaldariaParameterType DishDay
		{
			get
			{
				return new JaldariaParameterType("day");
			}
		}
		public static JaldariaParameterType DishPhoto1
		{
			get
			{
				return new JaldariaParameterType("photo1");
			}
		}
		public static JaldariaParameterType DishPhoto2
		{
			get
			{
				return new JaldariaParameterType("photo2");
			}
		}
		public static JaldariaParameterType DishLastUpdate
		{
			get
			{
				return new JaldariaParameterType("last_update");
			}
		}
		public static JaldariaParameterType DishCategory
		{
			get
			{
				// Dishes use "category" as the key where toppings and news use "category_id".
				return new JaldariaParameterType("category");
			}
		}
		public static JaldariaParameterType DishSauces
		{
			get
			{
				return new JaldariaParameterType("souces");
			}
		}
		public static JaldariaParameterType DishSauces2
		{
			get
			{
				// Second sauce key, "souces_two", read separately from DishSauces.
				return new JaldariaParameterType("souces_two");
			}
		}
		public static JaldariaParameterType DishToppings
		{
			get
			{
				return new JaldariaParameterType("toppings");
			}
		}
		public static JaldariaParameterType DishDate
		{
			get
			{
				return new JaldariaParameterType("date");
			}
		}
		public static JaldariaParameterType OrderFormat
		{
			get
			{
				// Two-slot template: {0} takes a field name and {1} its value, both inserted as
				// given. string.Format(OrderFormat.Value, "phone", "123") gives
				// "global[phone]=123&"; joining two pairs gives "global[a]=1&global[b]=2&", so a
				// concatenated body always ends with an ampersand.
				return new JaldariaParameterType("global[{0}]={1}&");
			}
		}
		public static JaldariaParameterType OrderCreate
		{
			get
			{
				// Relative path for saving an order, in the same trailing-slash form as the other
				// Url values.
				return new JaldariaParameterType("save_order/");
			}
		}
		public static JaldariaParameterType OrderCalculate
		{
			get
			{
				// Relative path for calculating an order, same form as OrderCreate.
				return new JaldariaParameterType("calc_order/");
			}
		}
	}
}

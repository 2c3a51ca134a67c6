/*
 * Two enumerations list drawer groups and drawer items, numbered from zero in declaration order.
 */
namespace TelraVia.Android.Activities
{
	internal enum DrawerGroup
	{
		Menu,
		Company,
		Other,
		Social,
		Additionally
	};
    
	internal enum DrawerItem
	{
		Menu,
		Restaurants,
		News,
		Profile,
		GetBonus,
		Other,
		Settings
	};
}

// Written by hand in the shape that Xamarin.Android generates from the layouts and drawables in
// Resources/: the ids, layouts and drawables that the code names.
[assembly: global::Android.Runtime.ResourceDesignerAttribute("iscoutfmm2016.Resource", IsApplication=true)]

namespace iscoutfmm2016
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		public partial class Drawable
		{
			public const int folder = 2130837504;
			public const int txt = 2130837505;
		}

		public partial class Id
		{
			public const int btn_reset = 2130968576;
			public const int btn_search = 2130968577;
			public const int btnMenu = 2130968578;
			public const int btnPlayers = 2130968579;
			public const int btnShortList = 2130968580;
			public const int btnStaff = 2130968581;
			public const int club = 2130968582;
			public const int filterClick = 2130968583;
			public const int filterName = 2130968584;
			public const int imgIcon = 2130968585;
			public const int listView = 2130968586;
			public const int name = 2130968587;
			public const int panelContainer = 2130968588;
			public const int panelFilters = 2130968589;
			public const int staffListCA = 2130968590;
			public const int staffListClubName = 2130968591;
			public const int staffListClubRoleName = 2130968592;
			public const int staffListCoachingAptitude = 2130968593;
			public const int staffListCoachingBadge = 2130968594;
			public const int staffListCoachingType = 2130968595;
			public const int staffListFullName = 2130968596;
			public const int staffListPA = 2130968597;
			public const int txtText = 2130968598;
			public const int value = 2130968599;
		}

		public partial class Layout
		{
			public const int FileBrowser = 2130903040;
			public const int MainPlayerListFragment = 2130903041;
			public const int MainPlayerListRow = 2130903042;
			public const int MainPopUp = 2130903043;
			public const int MainScoutPanel = 2130903044;
			public const int MainShortListFragment = 2130903045;
			public const int MainStaffListFragment = 2130903046;
			public const int MainStaffListRow = 2130903047;
			public const int RowString = 2130903048;
			public const int StaffListItem = 2130903049;
		}
	}
}

/*
 * Turns a grid column click into a sorted DataView and flips between ascending and descending on
 * each call. The current direction lives under one session key, "Sort", so every grid sorted in
 * the same session shares one toggle.
 */
using System.Data;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
 
namespace Quavador.BraroVan.DradeVio.BusinessFacade.Task
{
	public class Sort
	{
	
		private static DataView SortData(DataSet ds, string sortCondition)
		{
			return SortData(ds.Tables[0], sortCondition);
		}

		private static DataView SortData(DataTable dt, string sortCondition)
		{
			// DefaultView belongs to the table, so the Sort set here stays on it for anyone else
			// who reads dt.DefaultView.
			DataView tmp = dt.DefaultView;
			// An empty condition leaves the view's existing Sort untouched instead of clearing it.
			if(sortCondition != string.Empty)
			{
				tmp.Sort = sortCondition;
			}
			return tmp;
		}

		private static DataSet ConvertToDataSet(ArrayList arr)
		{
			DataSet ds = new DataSet();
			ds.Tables.Add();
			foreach(object o in arr)
			{
				DataColumn col = new DataColumn();
			}
			return ds;
		}

		/// <summary>
		/// On the first call the session key is null and becomes "ASC". A click on column Name then
		/// sorts by "Name ASC" and stores "DESC", so the next click sorts by "Name DESC". The
		/// toggle ignores which column was clicked, so a click on a second column right after
		/// yields DESC.
		/// </summary>
		public static DataView SetSortedData(DataTable dt, GridViewSortEventArgs e)
		{
			DataView tmp;
			string sortDirection;
			if(HttpContext.Current.Session["Sort"] == null)
			{
				HttpContext.Current.Session["Sort"] = "ASC";
			}
			if(HttpContext.Current.Session["Sort"].ToString() == "ASC")
			{
				// Setting e.SortDirection keeps the grid's event arguments in line with the
				// direction actually applied.
				e.SortDirection = SortDirection.Ascending;
				sortDirection = HttpContext.Current.Session["Sort"].ToString();
				string sortCon = e.SortExpression + " " + sortDirection;
				tmp = SortData(dt, sortCon);
				// The stored value is flipped only after sorting, so it holds the direction for
				// the next click.
				HttpContext.Current.Session["Sort"] = "DESC";
			}
			else
			{
				e.SortDirection = SortDirection.Descending;
				sortDirection = HttpContext.Current.Session["Sort"].ToString();
				string sortCon = e.SortExpression + " " + sortDirection;
				tmp = SortData(dt, sortCon);
				HttpContext.Current.Session["Sort"] = "ASC";
			}
			return tmp;
		}

		public static DataView SetSortedData(DataSet sortDS, GridViewSortEventArgs e)
		{
			// Only the first table of the DataSet is sorted; other tables are ignored.
			return SetSortedData(sortDS.Tables[0], e);
		}
	}
}

/*
 * A SharePoint web part that renders nothing of its own: child control creation is handed straight
 * to the base WebPart implementation.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Example.ListDefinition.AllListsFeature.WebParts
{
    public class wpEmpty : WebPart
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        /// <summary>
        /// Control creation
        /// </summary>
        protected override void CreateChildControls()
        {
            base.CreateChildControls();
        }
    }
}

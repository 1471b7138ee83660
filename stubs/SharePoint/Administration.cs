// Stand-in for SharePoint: the receivers import this namespace and use nothing from it, so it
// holds only this empty type.
namespace Microsoft.SharePoint.Administration
{
    public class SPFarm
    {
    }
}

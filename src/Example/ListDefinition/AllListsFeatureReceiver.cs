/*
 * Feature receiver that, on activation, appends a top navigation bar link to the site's list
 * overview page with a BaseType=1 query, and on deactivation removes every top bar node with the
 * same title. The title text is the only thing linking the two handlers, so it must match in both
 * places or deactivation will leave the link behind.
 */
using System.Collections.Generic;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;
using Microsoft.SharePoint.Navigation;

namespace Example.ListDefinition
{
    public class AllListsFeatureReceiver : SPFeatureReceiver
    {
        public override void FeatureActivated(SPFeatureReceiverProperties properties)
        {
            SPWeb web = (SPWeb)properties.Feature.Parent;
            SPNavigationNodeCollection collection = web.Navigation.TopNavigationBar;
            // TrimEnd stops a double slash when the web's server-relative URL is "/", and the
            // third argument marks the URL as external.
            SPNavigationNode node = new SPNavigationNode("All Lists Deployed", web.ServerRelativeUrl.TrimEnd('/') + "/_layouts/viewlsts.aspx?BaseType=1", true);
            collection.AddAsLast(node);
            web.Update();
        }

        public override void FeatureDeactivating(SPFeatureReceiverProperties properties)
        {
            SPWeb web = (SPWeb)properties.Feature.Parent;
            SPNavigationNodeCollection collection = web.Navigation.TopNavigationBar;
            // Matching nodes are collected first and deleted in a second pass, so the collection
            // is not changed while it is being enumerated.
            List<SPNavigationNode> nodesToRemove = new List<SPNavigationNode>();
            foreach (SPNavigationNode node in collection)
            {
                if (node.Title == "All Lists Deployed")
                {
                    nodesToRemove.Add(node);
                }
            }

            foreach (SPNavigationNode node in nodesToRemove)
            {
                collection.Delete(node);
            }

            web.Update();
        }

        public override void FeatureInstalled(SPFeatureReceiverProperties properties)
        {
        }

        public override void FeatureUninstalling(SPFeatureReceiverProperties properties)
        {
        }
    }
}

/*
 * Feature receiver whose only work is deleting the site's list titled ExampleTask when the feature
 * is deactivated. Activation, installation and uninstalling do nothing.
 */
using System;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;
using Microsoft.SharePoint.Navigation;

namespace Example.ListDefinition
{
    public class ExampleTaskFeatureReceiver : SPFeatureReceiver
    {
        public override void FeatureActivated(SPFeatureReceiverProperties properties)
        {
        }

        public override void FeatureDeactivating(SPFeatureReceiverProperties properties)
        {
            // Any exception from the lookup, delete or update is caught and discarded, so
            // deactivation goes on even when the list cannot be removed.
            try
            {
                SPWeb web = (SPWeb)properties.Feature.Parent;
                SPList list = web.Lists["ExampleTask"];
                if (list != null)
                    list.Delete();
                web.Update();
            }
            catch (Exception)
            {
            }
        }

        public override void FeatureInstalled(SPFeatureReceiverProperties properties)
        {
        }

        public override void FeatureUninstalling(SPFeatureReceiverProperties properties)
        {
        }
    }
}

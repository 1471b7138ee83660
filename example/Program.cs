// Plays SharePoint's part as the host: it makes a web with the given lists, runs each feature
// receiver through installation, activation, deactivation and uninstallation, and loads each
// wpEmpty web part, printing what the project's own code did.
using System;
using System.Linq;
using System.Web.UI.WebControls.WebParts;
using Example.ListDefinition;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Navigation;

namespace Example.Start
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // args[0] becomes the web's server-relative URL, so a run with no arguments throws
            // IndexOutOfRangeException. Every further argument is added as a list title, which
            // gives the list receivers something to delete.
            SPWeb web = new SPWeb(args[0]);
            foreach (string title in args.Skip(1))
            {
                web.Lists.Add(title);
            }
            // One properties object around this single web is shared by all four receivers, so
            // each receiver sees the lists and navigation nodes left by the ones before it.
            SPFeatureReceiverProperties properties = new SPFeatureReceiverProperties(new SPFeature(web));

            SPFeatureReceiver[] receivers = new SPFeatureReceiver[]
            {
                new AllListsFeatureReceiver(),
                new ExampleListFeatureReceiver(),
                new ExampleDocLibFeatureReceiver(),
                new ExampleTaskFeatureReceiver()
            };
            // Each receiver is installed and activated before the next one starts, and Print shows
            // the cumulative state of the web after each.
            foreach (SPFeatureReceiver receiver in receivers)
            {
                receiver.FeatureInstalled(properties);
                receiver.FeatureActivated(properties);
                Print(receiver, "activated", web);
            }
            // Deactivation runs in the same order as activation, not in reverse, and each receiver
            // is deactivated before it is uninstalled.
            foreach (SPFeatureReceiver receiver in receivers)
            {
                receiver.FeatureDeactivating(properties);
                receiver.FeatureUninstalling(properties);
                Print(receiver, "deactivated", web);
            }

            WebPart[] webParts = new WebPart[]
            {
                new Example.ListDefinition.AllListsFeature.WebParts.wpEmpty(),
                new Example.ListDefinition.ExampleListFeature.WebParts.wpEmpty(),
                new Example.ListDefinition.ExampleDocLibFeature.WebParts.wpEmpty(),
                new Example.ListDefinition.ExampleTaskFeature.WebParts.wpEmpty()
            };
            foreach (WebPart webPart in webParts)
            {
                // FindControl makes the web part create its child controls, so the count printed
                // next reflects what the web part added. The id is not expected to match.
                webPart.FindControl("none");
                Console.WriteLine("{0}: {1} controls", webPart.GetType().FullName, webPart.Controls.Count);
            }
        }

        /// <summary>
        /// The list titles are printed in collection order. An empty collection leaves nothing
        /// after "lists:". Each top navigation node gets its own line.
        /// </summary>
        private static void Print(SPFeatureReceiver receiver, string step, SPWeb web)
        {
            Console.WriteLine("{0} {1}", receiver.GetType().Name, step);
            Console.WriteLine("  lists: {0}", string.Join(", ", web.Lists.Select(list => list.Title)));
            foreach (SPNavigationNode node in web.Navigation.TopNavigationBar)
            {
                Console.WriteLine("  top navigation: {0} -> {1}", node.Title, node.Url);
            }
        }
    }
}

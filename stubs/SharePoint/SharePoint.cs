// Stand-in for SharePoint, which can't be had here: the few Microsoft.SharePoint types that the
// feature receivers call, keeping a site's lists in memory. Update() has nothing to save.
using System.Collections;
using System.Collections.Generic;
using Microsoft.SharePoint.Navigation;

namespace Microsoft.SharePoint
{
    public abstract class SPFeatureReceiver
    {
        public abstract void FeatureActivated(SPFeatureReceiverProperties properties);

        public abstract void FeatureDeactivating(SPFeatureReceiverProperties properties);

        public abstract void FeatureInstalled(SPFeatureReceiverProperties properties);

        public abstract void FeatureUninstalling(SPFeatureReceiverProperties properties);
    }

    public class SPFeatureReceiverProperties
    {
        private readonly SPFeature m_feature;

        public SPFeatureReceiverProperties(SPFeature feature)
        {
            m_feature = feature;
        }

        public SPFeature Feature { get { return m_feature; } }
    }

    public class SPFeature
    {
        private readonly object m_parent;

        public SPFeature(object parent)
        {
            m_parent = parent;
        }

        /// <summary>
        /// What the feature is activated on: the web, for the features here.
        /// </summary>
        public object Parent { get { return m_parent; } }
    }

    public class SPWeb
    {
        private readonly string m_serverRelativeUrl;
        private readonly SPListCollection m_lists = new SPListCollection();
        private readonly SPNavigation m_navigation = new SPNavigation();

        public SPWeb(string serverRelativeUrl)
        {
            m_serverRelativeUrl = serverRelativeUrl;
        }

        public string ServerRelativeUrl { get { return m_serverRelativeUrl; } }

        public SPListCollection Lists { get { return m_lists; } }

        public SPNavigation Navigation { get { return m_navigation; } }

        /// <summary>
        /// Nothing is saved in this stub, whereas SharePoint's SPWeb.Update writes the web's
        /// changes to the database.
        /// </summary>
        public void Update()
        {
        }
    }

    public class SPListCollection : IEnumerable<SPList>
    {
        private readonly List<SPList> m_lists = new List<SPList>();

        /// <summary>
        /// The list of that title, or null where the web holds none.
        /// </summary>
        public SPList this[string title]
        {
            // SharePoint throws ArgumentException here for a missing title, so code relying on the
            // null would behave differently there.
            get { return m_lists.Find(list => list.Title == title); }
        }

        /// <summary>
        /// SharePoint has no Add taking only a title; its overloads also need a description and a
        /// list template.
        /// </summary>
        public SPList Add(string title)
        {
            SPList list = new SPList(this, title);
            m_lists.Add(list);
            return list;
        }

        internal void Remove(SPList list)
        {
            m_lists.Remove(list);
        }

        public IEnumerator<SPList> GetEnumerator()
        {
            return m_lists.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class SPList
    {
        private readonly SPListCollection m_collection;
        private readonly string m_title;

        internal SPList(SPListCollection collection, string title)
        {
            m_collection = collection;
            m_title = title;
        }

        public string Title { get { return m_title; } }

        public void Delete()
        {
            m_collection.Remove(this);
        }
    }
}

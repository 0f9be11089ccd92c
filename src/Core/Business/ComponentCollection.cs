/*
 * Keeps a lazily loaded list of a table's child components. Count, CopyTo, GetEnumerator and
 * GetList all read Items, which calls LoadItems while IsLoaded is false. LoadItems builds a SELECT
 * from SetColumns, Where and KeyColumns and runs it on ComponentProvider. Each returned row
 * becomes a component made by MakeChild(ChildMoniker) and filled from the row. The list is not
 * serialized, and it starts empty again after deserialization.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using Welririx.Core.Data;

namespace Welririx.Core.Business
{
    /// <summary>
    /// The components of one table whose columns equal the values set on the collection (its key,
    /// ID and parent-link columns). The rows load when the collection is first counted or enumerated,
    /// and again after a filter value changes.
    /// </summary>
    [Serializable]
    public abstract class ComponentCollection : Component, ICollection, IListSource
    {
        [NonSerialized]
        private List<IComponent> _items = new List<IComponent>();

        protected ComponentCollection()
        {
        }

        protected ComponentCollection(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The full class name of the components the collection holds.</summary>
        protected abstract string ChildMoniker { get; }

        private List<IComponent> Items
        {
            get
            {
                // If the load fails, IsLoaded stays false and the previous list is returned once
                // Assert lets control through, so the next access tries the load again.
                if (!IsLoaded)
                {
                    LoadItems().Assert();
                }
                return _items;
            }
        }

        private Result LoadItems()
        {
            // With no set columns there is no WHERE clause, so every row of the table loads. The
            // parameter collection goes to Where and then to ExecSQL.
            List<string> filters = SetColumns.ToList();
            DBParameterCollection parameters = new DBParameterCollection();
            string sql = "SELECT * FROM " + Schema.QualifiedName
                + (filters.Count > 0 ? " WHERE " + Where(filters, parameters) : "")
                + " ORDER BY " + string.Join(", ", KeyColumns.Select(k => k.Column));
            DataSet ds = null;
            Result result = DataServices.ExecSQL(ComponentProvider, sql, parameters, ref ds);
            if (result.IsSuccess)
            {
                // The list is replaced only when the result succeeds. Its items keep the
                // key-column order of the ORDER BY.
                _items = new List<IComponent>();
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    Component item = MakeChild(ChildMoniker);
                    item.Fill(row);
                    _items.Add((IComponent)item);
                }
                IsLoaded = true;
            }
            return result;
        }

        public int Count
        {
            get { return Items.Count; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return this; }
        }

        public void CopyTo(Array array, int index)
        {
            ((ICollection)Items).CopyTo(array, index);
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        public bool ContainsListCollection
        {
            get { return false; }
        }

        /// <summary>
        /// Returns the internal list itself rather than a copy. ContainsListCollection is false
        /// because the items are components, not lists.
        /// </summary>
        public IList GetList()
        {
            return Items;
        }

        [OnDeserialized]
        private void OnItemsDeserialized(StreamingContext context)
        {
            // Field initializers do not run during formatter deserialization, so without this line
            // _items would be null afterwards.
            _items = new List<IComponent>();
        }
    }

    /// <summary>A collection of link components.</summary>
    [Serializable]
    public abstract class LinkComponentCollection : ComponentCollection
    {
        protected LinkComponentCollection()
        {
        }

        protected LinkComponentCollection(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}

/*
 * Declares the visibility levels and the attribute classes that mark components and their
 * properties. Each attribute only keeps its constructor arguments in properties that are set once,
 * and nothing in this file reads them back. ClientVisibility may be placed on any target.
 * Component, ComponentID, ProdFamily and SecurityContext are for classes, and the rest are for
 * properties.
 */
using System;

namespace Welririx.Core.Attributes
{
    /// <summary>Who may see a member from a client.</summary>
    public static class ClientVisibility
    {
        /// <summary>
        /// The members take the implicit values 0 to 10 in declaration order, so inserting or
        /// moving one changes the numbers of those after it; None is 0, the default of an unset
        /// field.
        /// </summary>
        public enum VisibilityLevel
        {
            None,
            Minimum,
            GeneratedClient,
            EntitlementsOnly,
            Internal,
            HostOnly,
            Core,
            HideAll,
            Private,
            Invisible,
            Protected
        }
    }

    /// <summary>
    /// With AttributeUsage left at its defaults, one instance is allowed per target and it is
    /// inherited by derived classes.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class ClientVisibilityAttribute : Attribute
    {
        public ClientVisibilityAttribute(ClientVisibility.VisibilityLevel level)
        {
            Level = level;
        }

        /// <summary>
        /// The private setter lets only the constructor set the level.
        /// </summary>
        public ClientVisibility.VisibilityLevel Level { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ComponentAttribute : Attribute
    {
        public ComponentAttribute(string moniker)
        {
            Moniker = moniker;
        }

        public string Moniker { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ComponentIDAttribute : Attribute
    {
        public ComponentIDAttribute(string id)
        {
            ID = id;
        }

        public string ID { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ProdFamilyAttribute : Attribute
    {
        public ProdFamilyAttribute(string family)
        {
            Family = family;
        }

        public string Family { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class SecurityContextAttribute : Attribute
    {
        public SecurityContextAttribute(string context)
        {
            Context = context;
        }

        public string Context { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ComponentPropertyAttribute : Attribute
    {
        /// <summary>
        /// The three values are a common ID, a column name and whether the property is persisted,
        /// kept exactly as given.
        /// </summary>
        public ComponentPropertyAttribute(string commonId, string column, bool persisted)
        {
            CommonID = commonId;
            Column = column;
            Persisted = persisted;
        }

        public string CommonID { get; private set; }
        public string Column { get; private set; }
        public bool Persisted { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class LongDescriptionAttribute : Attribute
    {
        public LongDescriptionAttribute(string description)
        {
            Description = description;
        }

        public string Description { get; private set; }
    }

    /// <summary>
    /// A marker with no data: only its presence on a property carries meaning.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class NotNullRecAttribute : Attribute
    {
    }

    /// <summary>
    /// Also a marker with no data, whose presence alone is the information.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class RequiredAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ComponentSearchOrderAttribute : Attribute
    {
        /// <summary>
        /// The order is kept as given; nothing here checks its range or sign.
        /// </summary>
        public ComponentSearchOrderAttribute(int order)
        {
            Order = order;
        }

        public int Order { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class RequiresUniqueKeyAttribute : Attribute
    {
        public RequiresUniqueKeyAttribute(string component)
        {
            Component = component;
        }

        public string Component { get; private set; }
    }
}

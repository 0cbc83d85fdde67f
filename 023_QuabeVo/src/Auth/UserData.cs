using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml;
using System.Security.Cryptography;

namespace QuabeVo.Auth
{
    #region XSD Support
    /// <summary>
    /// This is the serializable user data support... we are using the XmlSerializer...
    /// </summary>
    [XmlType("Authentication")]
    public class UserData
    {
        /// <summary>
        /// Details about the users
        /// </summary>
        public UserDetails[] Users;             // Collection of user data

        /// <summary>
        /// Group details
        /// </summary>
        public GroupDetails[] Groups;           // Collection of group rights

        /// <summary>
        /// Finds the group with the given name.
        /// </summary>
        /// <param name="name">group name</param>
        /// <returns>group details</returns>
        public GroupDetails FindGroup(String name)
        {
            // Names are matched with a case-insensitive ordinal compare, and the first match wins
            // when names repeat. The result is null when nothing matches. A null name throws,
            // while a group with a null Name is simply skipped.
            foreach (GroupDetails group in this.Groups)
                if (name.Equals(group.Name, StringComparison.OrdinalIgnoreCase))
                    return group;
            return null;
        }

        /// <summary>
        /// Default constructor, starts with no users and no groups
        /// </summary>
        public UserData()
        {
            // Starting with empty arrays lets FindGroup and loops over users run on a fresh object
            // without null checks. XmlSerializer uses this constructor, so a document with no
            // Users or Groups element leaves them empty rather than null.
            this.Users = new UserDetails[0];
            Groups = new GroupDetails[0];
        }

        /// <summary>
        /// User details
        /// </summary>
        /// <remarks>
        /// We apply an indirection level for the user authentication data because:
        /// a) we need attributes to be XmlAttributes, to save memory and file space
        /// b) group rights and user rights are identical serializable data and we want it
        /// c) fields should not be marked as ReadOnly to let them serialize
        /// d) we want to serialize/deserialize this information in a very compact way
        /// </remarks>
        [XmlType("User")]
        public class UserDetails
        {
            /// <summary>
            /// user login
            /// </summary>
            [XmlAttribute("Login")]
            public String  Login;       
            /// <summary>
            /// user name
            /// </summary>
            [XmlAttribute("Name")]
            public String  Name;        
            /// <summary>
            /// user password
            /// </summary>
            [XmlAttribute("Password")]
            public String  Password;
            /// <summary>
            /// user detail rights
            /// </summary>
            [XmlArrayItem("Detail")]
            public String[] Details;  
            /// <summary>
            /// individual user rights
            /// </summary>
            [XmlArrayItem("Right")]
            public String[] Rights;     
            /// <summary>
            /// groups the user belongs to
            /// </summary>
            [XmlArrayItem("Group")]
            public String[] Groups;     
        }
        
        /// <summary>
        /// Defines group rights
        /// </summary>
        [XmlType("Group")]
        public class GroupDetails
        {
            /// <summary>
            /// group name
            /// </summary>
            [XmlAttribute("Name")]
            public String Name;         
            /// <summary>
            /// group rights assigned to the group
            /// </summary>
            [XmlArrayItem("Right")]
            public String[] Rights;        
        }
    };
    #endregion
}

/*
 * Wraps one ObjectPermission as a display row. Most properties read straight through to the
 * permission, while GrantedPermissions is built once in the constructor.
 */
using System;
using System.ComponentModel;
using System.Text;

using Ralvenor.VoyagerLibrary.Tools;

using SybeNix.Runtime.Code.BusinessLogic;
using SybeNix.Runtime.Code.BusinessLogic.Permissions;
using SybeNix.Main.UI.Permissions;

namespace SybeNix.Main.Permissions {
    internal class ObjectPermissionWrapper {
        private readonly bool _allowEntail;
        private readonly int _elementToEditID;

        public ObjectPermissionWrapper(ObjectPermission permission, bool allowEntail, int elementToEditID) {
            Permission = permission;
            _allowEntail = allowEntail;
            _elementToEditID = elementToEditID;

            // Each set flag that ObjectPermissionEditForm marks browsable adds its description on
            // its own line. With two such flags described as X and Y, the lines become "X, Y";
            // with none, the text is a dash.
            var sb = new StringBuilder();
            var values = Enum.GetValues(typeof(AllowedObjectPermissions));
            foreach (AllowedObjectPermissions val in values) {
                var entry = ObjectPermissionEditForm.IsBrowsable(val);
                if (entry && (permission.AllowedPermissions & val) != 0) {
                    sb.AppendLine(StringHelper.GetEnumDescription(val, true));
                }
            }

            if (sb.Length <= 0) {
                sb.AppendLine("–");
            }

            GrantedPermissions = sb.ToString().Trim().Replace(Environment.NewLine, ", ");
        }

        [Browsable(false)]
        public ObjectPermission Permission {
            get;
        }

        public string Category => Permission.UserGroupUICategoryName;

        /// <summary>
        /// True when this permission belongs to the element being edited.
        /// </summary>
        public bool Image => Permission.ObjectID == _elementToEditID;

        public string Name => Permission.UserGroupName;

        /// <summary>
        /// Shows the Yes text only when entail display is allowed and the permission entails;
        /// otherwise empty.
        /// </summary>
        public string Entail => !_allowEntail || !Permission.Entail ? string.Empty : Properties.Resources.SR___Yes;

        public string GrantedPermissions {
            get;
        }
    }
}

/*
 * Converts service records and JSON payloads into the UI's tree-node, user and model-file
 * entities. The flat-list overloads rebuild a hierarchy by matching each item's parentId against
 * the parent being built. They start from null for the roots and recurse with each match's id, so
 * the whole list is rescanned at every level. Company model types, organisations and supplier
 * groups become the same node type, told apart only by the Type they set. Supplier applications
 * can then hang under supplier-group nodes by their group id.
 */
using System.Collections.Generic;
using BrimeVik.Service.Entities.Response;
using ObneTor;
using Newtonsoft.Json.Linq;

namespace BrimeVik.UI.Adapter
{
    internal static class TypeAdapter
    {
        /// <summary>
        /// Roots are items whose parentId equals the given parentId, null by default, and each
        /// match recurses over all of src with its own id. A level with no members returns null, so
        /// leaves get Children null rather than an empty list. Parent links must not form a cycle,
        /// because nothing stops the recursion from revisiting an id.
        /// </summary>
        internal static List<CategoryTreeNodeEntity> ToCategoryTreeNodeEntities(this IList<PmCategory> src, string parentId = null)
        {
            List<CategoryTreeNodeEntity> dst = new List<CategoryTreeNodeEntity>();
            if (src != null)
            {
                foreach (PmCategory child in src)
                {
                    if (child.parentId == parentId)
                    {
                        CategoryTreeNodeEntity node = new CategoryTreeNodeEntity();
                        node.CategoryId = child.id;
                        node.ParentId = child.parentId;
                        node.NameZh = child.name;
                        node.NameEn = child.slug;
                        node.Code = child.code;
                        dst.Add(node);
                        node.Children = ToCategoryTreeNodeEntities(src, child.id);
                    }
                }
            }
            return dst.Count > 0 ? dst : null;
        }
        /// <summary>
        /// Filters the top level by parentId, then builds each match's children from that match's
        /// own children list, read by the flat overload as a flat list matched against the match's
        /// id. Deeper levels are looked for only within that same list. Unlike the other tree
        /// builders, it returns an empty list rather than null when nothing matches at the top.
        /// </summary>
        internal static List<CategoryTreeNodeEntity> ToCategoryTreeNodeEntitiesFromNested(this IList<PmCategory> src, string parentId = null)
        {
            List<CategoryTreeNodeEntity> dst = new List<CategoryTreeNodeEntity>();
            if (src != null)
            {
                foreach (PmCategory child in src)
                {
                    if (child.parentId == parentId)
                    {
                        CategoryTreeNodeEntity node = new CategoryTreeNodeEntity();
                        node.CategoryId = child.id;
                        node.ParentId = child.parentId;
                        node.NameZh = child.name;
                        node.NameEn = child.slug;
                        node.Code = child.code;
                        dst.Add(node);
                        node.Children = ToCategoryTreeNodeEntities(child.children, child.id);
                    }
                }
            }
            return dst;
        }

        /// <summary>
        /// Uses the same flat-list scan as the category overload, but copies only id, parentId and
        /// name and tags each node CompanyModelType, so NameEn and Code stay unset.
        /// </summary>
        internal static List<CategoryTreeNodeEntity> ToCategoryTreeNodeEntities(IList<PmCompanyModelType> src, string parentId = null)
        {
            List<CategoryTreeNodeEntity> dst = new List<CategoryTreeNodeEntity>();
            if (src != null)
            {
                foreach (var child in src)
                {
                    if (child.parentId == parentId)
                    {
                        CategoryTreeNodeEntity node = new CategoryTreeNodeEntity();
                        node.CategoryId = child.id;
                        node.ParentId = child.parentId;
                        node.NameZh = child.name;
                        node.Type = CategoryTreeType.CompanyModelType;
                        dst.Add(node);
                        node.Children = ToCategoryTreeNodeEntities(src, child.id);
                    }
                }
            }
            return dst.Count > 0 ? dst : null;
        }

        /// <summary>
        /// Organisation counterpart, tagged Org, and it also returns null for a level with no
        /// members.
        /// </summary>
        internal static List<CategoryTreeNodeEntity> ToCategoryTreeNodeEntities(IList<PmCompanyOrg> src, string parentId = null)
        {
            List<CategoryTreeNodeEntity> dst = new List<CategoryTreeNodeEntity>();
            if (src != null)
            {
                foreach (var child in src)
                {
                    if (child.parentId == parentId)
                    {
                        CategoryTreeNodeEntity node = new CategoryTreeNodeEntity();
                        node.CategoryId = child.id;
                        node.ParentId = child.parentId;
                        node.NameZh = child.name;
                        node.Type = CategoryTreeType.Org;
                        dst.Add(node);
                        node.Children = ToCategoryTreeNodeEntities(src, child.id);
                    }
                }
            }
            return dst.Count > 0 ? dst : null;
        }

        internal static List<CategoryTreeNodeEntity> ToCategoryTreeNodeEntities(IList<PmCompanySupplierGroup> src, string parentId = null)
        {
            List<CategoryTreeNodeEntity> dst = new List<CategoryTreeNodeEntity>();
            if (src != null)
            {
                foreach (var child in src)
                {
                    if (child.parentId == parentId)
                    {
                        CategoryTreeNodeEntity node = new CategoryTreeNodeEntity();
                        node.CategoryId = child.id;
                        node.ParentId = child.parentId;
                        node.NameZh = child.name;
                        node.Type = CategoryTreeType.SupplierGroup;
                        dst.Add(node);
                        node.Children = ToCategoryTreeNodeEntities(src, node.CategoryId);
                    }
                }
            }
            return dst.Count > 0 ? dst : null;
        }

        /// <summary>
        /// The node's id is the supplier and its parent is the group, so it fits under a
        /// SupplierGroup node. src must contain a supplier object with a name.
        /// </summary>
        internal static CategoryTreeNodeEntity SupplierApplyToCategoryTreeNodeEntity(JObject src)
        {
            return new CategoryTreeNodeEntity
            {
                CategoryId = src.Value<string>("supplierId"),
                ParentId = src.Value<string>("groupId"),
                NameZh = src.Value<JObject>("supplier").Value<string>("name"),
                Type = CategoryTreeType.SupplierGroupApply
            };
        }

        /// <summary>
        /// The session id sits at the top level and the account sits under user, which the payload
        /// must include. That one id fills both AccessToken and SessionId.
        /// </summary>
        internal static UserEntity ToUserEntity(JObject src)
        {
            JObject user = src.Value<JObject>("user");
            UserEntity dst = new UserEntity();
            dst.AccessToken = dst.SessionId = src.Value<string>("id");
            dst.Avatar = user.Value<string>("icon");
            dst.CreateTime = user.Value<string>("createDate");
            dst.Id = user.Value<string>("id");
            dst.Mobile = user.Value<string>("cellPhoneNumber");
            dst.Email = user.Value<string>("email");
            // Falls back in order through name, nickname, mobile and email. For example, an
            // account with only an email set shows that email.
            dst.Nickname = user.Value<string>("name") ?? user.Value<string>("nickname") ?? dst.Mobile ?? dst.Email;
            dst.CompanyInfoId = user.Value<string>("companyInfoId");
            return dst;
        }

        internal static RfaFileEntity ToRfaFileEntity(this PmModelFile src)
        {
            RfaFileEntity dst = new RfaFileEntity();
            dst.Id = dst.RfaId = src.id;
            dst.CategoryId = src.categoryId;
            dst.Name = src.fileName;
            dst.ThumbnailPath = src.thumbnail;
            dst.RfaPath = src.url;
            // Version is taken only from a tag typed exactly version whose name parses as an
            // integer. A name of "3" gives 3, while "v3" or a missing tag leaves Version at its
            // default.
            if (src.tag != null && src.tag.type == "version" && int.TryParse(src.tag.name, out int ver))
            {
                dst.Version = ver;
            }
            return dst;
        }
    }
}

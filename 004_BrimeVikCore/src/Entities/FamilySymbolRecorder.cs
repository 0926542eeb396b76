/*
 * Keeps a map from integer element id to family name, type name and RfaId for each document path,
 * and answers lookups against the current document only. ChangeDocument creates or reuses the
 * dictionary for a path in Cache and points DocumentFamilyList at that same instance, so
 * AddRecord, UpdateRecord and RemoveRecord write straight into the cache. Closing takes two calls:
 * AddClosingDocument maps a document id to its path, and RemoveDocumentCache later drops that
 * path's records. Recorder is the only instance, since the constructor is private.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace BrimeVik.Core.Entities
{
    /// <summary>
    /// 记录文档中的族及族类型
    /// </summary>
    public class FamilySymbolRecorder
    {
        private string CurrentDocument { get; set; }

        public static FamilySymbolRecorder Recorder { get; } = new FamilySymbolRecorder();

        private IDictionary<string, IDictionary<int?, FamilySymbolData>> Cache { get; } = new ConcurrentDictionary<string, IDictionary<int?, FamilySymbolData>>();

        /// <summary>
        /// 当前文档族列表
        /// </summary>
        private IDictionary<int?, FamilySymbolData> DocumentFamilyList { get; set; } = new ConcurrentDictionary<int?, FamilySymbolData>();

        /// <summary>
        /// 等待关闭的文档
        /// </summary>
        private IDictionary<int, string> DocumentsClosing { get; } = new ConcurrentDictionary<int, string>();

        private FamilySymbolRecorder()
        {
        }

        /// <summary>
        /// 添加待关闭的文档
        /// </summary>
        public void AddClosingDocument(int documentId, string path)
        {
            // A repeated call for the same document id keeps the first path.
            if (!this.DocumentsClosing.ContainsKey(documentId))
            {
                this.DocumentsClosing.Add(documentId, path);
            }
        }

        /// <summary>
        /// 添加族或者族类型记录
        /// </summary>
        public void AddRecord(int id, string familyName, string familySymbolName, long rfaId)
        {
            // An id already present is left unchanged, so the first record for an id wins;
            // UpdateRecord replaces it.
            if (this.DocumentFamilyList.ContainsKey(id))
            {
                return;
            }
            FamilySymbolData data = new FamilySymbolData
            {
                FamilyName = familyName,
                FamilySymbolName = familySymbolName,
                RfaId = rfaId
            };
            this.DocumentFamilyList.Add(id, data);
        }

        /// <summary>
        /// 切换文档
        /// </summary>
        /// <returns>是否为新打开的文档</returns>
        public bool ChangeDocument(string path)
        {
            // Returns true only the first time a path is seen. Before any call, DocumentFamilyList
            // is a separate dictionary outside Cache, so records added then are left behind at the
            // first switch.
            bool isNewDocument = !this.Cache.ContainsKey(path);
            if (isNewDocument)
            {
                this.Cache.Add(path, new ConcurrentDictionary<int?, FamilySymbolData>());
            }
            this.CurrentDocument = path;
            this.DocumentFamilyList = this.Cache[path];
            return isNewDocument;
        }

        /// <summary>
        /// 获取指定族的ID
        /// </summary>
        public int? GetFamilyId(long? rfaId, string familyName)
        {
            // Returns the first key whose record matches both RfaId and FamilyName, or null when
            // none does. RfaId.Equals counts two null ids as equal. With several matches,
            // dictionary order decides which one comes back.
            return this.DocumentFamilyList.Keys.FirstOrDefault((int? key) => key != null && (this.DocumentFamilyList[key].RfaId.Equals(rfaId) && this.DocumentFamilyList[key].FamilyName.Equals(familyName)));
        }

        /// <summary>
        /// 获取指定族类型的ID
        /// </summary>
        public int? GetFamilySymbolId(long? rfaId, string familyTypeName)
        {
            // Does the same scan as GetFamilyId, but matches on FamilySymbolName instead of
            // FamilyName.
            return this.DocumentFamilyList.Keys.FirstOrDefault(key => key != null && (this.DocumentFamilyList[key].RfaId.Equals(rfaId) && this.DocumentFamilyList[key].FamilySymbolName.Equals(familyTypeName)));
        }

        /// <summary>
        /// 是否存在指定名称的族
        /// </summary>
        public bool HasFamily(string familyName)
        {
            // Ignores RfaId, so a matching name with any RfaId counts; a null entry counts as no
            // match.
            return this.DocumentFamilyList.Values.Any((FamilySymbolData value) => value?.FamilyName.Equals(familyName) ?? false);
        }

        /// <summary>
        /// 是否存在指定类型名称的族类型
        /// </summary>
        public bool HasFamilySymbol(string familyName, string familySymbolName)
        {
            // Requires both names to match and ignores RfaId.
            return this.DocumentFamilyList.Keys.Any(key => {
                if (key != null)
                {
                    FamilySymbolData familySymbolDatum = this.DocumentFamilyList[key];
                    return familySymbolDatum.FamilyName.Equals(familyName) && familySymbolDatum.FamilySymbolName.Equals(familySymbolName);
                }
                return false;
            });
        }

        /// <summary>
        /// 删除指定文档的缓存
        /// </summary>
        public void RemoveDocumentCache(int documentId)
        {
            // This clears the list of the closing document, and the closing path's cache is then
            // dropped as well.
            if (this.DocumentsClosing.ContainsKey(documentId))
            {
                IDictionary<int?, FamilySymbolData> closingList;
                // Clearing in place also empties DocumentFamilyList when the closing path is the
                // current document, because both refer to the same dictionary. A document id never
                // passed to AddClosingDocument does nothing.
                if (this.Cache.TryGetValue(this.DocumentsClosing[documentId], out closingList))
                {
                    closingList.Clear();
                }
                this.RemoveCache(this.DocumentsClosing[documentId]);
                this.DocumentsClosing.Remove(documentId);
            }
        }

        /// <summary>
        /// 移除指定的族或是族类型记录
        /// </summary>
        public void RemoveRecord(int id)
        {
            if (!this.DocumentFamilyList.ContainsKey(id))
            {
                return;
            }
            this.DocumentFamilyList.Remove(id);
        }

        /// <summary>
        /// 更新族或是族类型记录
        /// </summary>
        public void UpdateRecord(int id, string familyName, string familySymbolName, long? rfaId)
        {
            FamilySymbolData data;
            // Only ids that are already recorded are replaced; an unknown id is ignored rather
            // than added, unlike in AddRecord.
            if (!this.DocumentFamilyList.ContainsKey(id))
            {
                return;
            }
            data = new FamilySymbolData
            {
                RfaId = rfaId,
                FamilyName = familyName,
                FamilySymbolName = familySymbolName
            };
            this.DocumentFamilyList[id] = data;
        }

        private void RemoveCache(string id)
        {
            if (this.Cache.ContainsKey(id))
            {
                this.Cache.Remove(id);
            }
        }
    }
}

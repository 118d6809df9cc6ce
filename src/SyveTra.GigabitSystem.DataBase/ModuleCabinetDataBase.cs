/*
 * Keeps a named collection of cabinet receiver-card settings in an XML file. The list is held in
 * memory and rewritten as a whole on every change. Add and delete build a new list, and Update
 * swaps it in only after the file is saved, so the memory and the file stay in step when a write
 * fails. Settings are copied on the way in and on the way out, so callers cannot change the stored
 * entries through their own objects.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.DataBase
{
    /// <summary>
    /// 箱体库(灯箱库)文件：按名称保存箱体的接收卡参数，每次修改即写回文件
    /// </summary>
    public class ModuleCabinetDataBase
    {
        /// <summary>
        /// 库文件中的一个箱体
        /// </summary>
        public class CabinetItem
        {
            /// <summary>
            /// One entry in the file: a name with its receiver-card settings. Both default to
            /// non-null values so a freshly built item serializes cleanly.
            /// </summary>
            public string Name { get; set; } = "";
            public ScanBoardProperty ScanBoardProp { get; set; } = new ScanBoardProperty();
        }

        #region 字段
        /// <summary>
        /// Starts empty, so a newly created database saves an empty list.
        /// </summary>
        private List<CabinetItem> _cabinetList = new List<CabinetItem>();
        #endregion

        /// <summary>
        /// 打开或新建箱体库
        /// </summary>
        /// <param name="fileName">库文件</param>
        /// <param name="mode">FileMode.Create新建(已有文件被清空)，FileMode.Open打开已有的库</param>
        public ModuleCabinetDataBase(string fileName, FileMode mode)
        {
            FileName = fileName;
            // Only FileMode.Open reads the file. Any other mode, not just Create, writes an empty
            // database over fileName.
            if (mode == FileMode.Open)
            {
                List<CabinetItem> cabinetList;
                IsOpenDataBase = XmlDataSerializer.Load(fileName, out cabinetList);
                // A failed load leaves IsOpenDataBase false and an empty list, so later changes
                // are refused by Update.
                _cabinetList = cabinetList ?? new List<CabinetItem>();
            }
            else
            {
                // The database counts as open only if the empty file could be written.
                IsOpenDataBase = XmlDataSerializer.Save(fileName, _cabinetList);
            }
        }

        #region 属性
        /// <summary>
        /// 库文件
        /// </summary>
        public string FileName { get; private set; }

        /// <summary>
        /// 库是否已打开
        /// </summary>
        public bool IsOpenDataBase { get; private set; }

        /// <summary>
        /// 库中全部箱体的名称
        /// </summary>
        public List<string> CabinetNames
        {
            // Returns a new list in stored order. Names are not checked for uniqueness here, but
            // AddCabinet keeps them unique.
            get { return _cabinetList.Select(item => item.Name).ToList(); }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 取箱体的接收卡参数(副本)，库中没有该箱体时返回null
        /// </summary>
        public ScanBoardProperty GetCabinet(string name)
        {
            // Name comparison is exact and case-sensitive.
            CabinetItem item = _cabinetList.Find(c => c.Name == name);
            if (item == null)
            {
                return null;
            }
            // Returns a copy so callers cannot change the stored settings without going through
            // AddCabinet.
            ScanBoardProperty copy = new ScanBoardProperty();
            item.ScanBoardProp.CopyTo(copy);
            return copy;
        }

        /// <summary>
        /// 加入箱体，同名的箱体被替换
        /// </summary>
        /// <returns>库未打开或写文件失败时返回false</returns>
        public bool AddCabinet(string name, ScanBoardProperty scanBoardProp)
        {
            // The input is copied so that later changes by the caller don't change what is stored.
            ScanBoardProperty copy = new ScanBoardProperty();
            scanBoardProp.CopyTo(copy);
            // Removes any entry with the same name before appending, so a replaced cabinet moves
            // to the end of the list.
            List<CabinetItem> cabinetList = _cabinetList.Where(c => c.Name != name).ToList();
            cabinetList.Add(new CabinetItem { Name = name, ScanBoardProp = copy });
            return Update(cabinetList);
        }

        /// <summary>
        /// 删除箱体
        /// </summary>
        /// <returns>库未打开、没有该箱体或写文件失败时返回false</returns>
        public bool DeleteCabinet(string name)
        {
            List<CabinetItem> cabinetList = _cabinetList.Where(c => c.Name != name).ToList();
            // If the count didn't drop, no entry had that name, and false is returned without
            // writing the file.
            return cabinetList.Count < _cabinetList.Count && Update(cabinetList);
        }

        /// <summary>
        /// 关闭库
        /// </summary>
        public void Close()
        {
            // The file is left untouched. Afterward, every Add and Delete fails until a new
            // instance is opened.
            IsOpenDataBase = false;
            _cabinetList = new List<CabinetItem>();
        }

        /// <summary>
        /// Refuses changes while closed, and replaces the in-memory list only after a successful
        /// save, so a write failure leaves the previous list intact.
        /// </summary>
        private bool Update(List<CabinetItem> cabinetList)
        {
            if (!IsOpenDataBase || !XmlDataSerializer.Save(FileName, cabinetList))
            {
                return false;
            }
            _cabinetList = cabinetList;
            return true;
        }
        #endregion
    }
}

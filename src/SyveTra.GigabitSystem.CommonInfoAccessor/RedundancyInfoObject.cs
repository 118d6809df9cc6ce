/*
 * Wraps one communication port's list of sender redundancy pairs as the result object of a
 * redundancy read or save.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 一个通信口的发送卡中保存的冗余(双备份)信息
    /// </summary>
    public class RedundancyInfoObject
    {
        /// <summary>
        /// The list is stored as passed, not copied, so later changes to it are visible through
        /// this object.
        /// </summary>
        public RedundancyInfoObject(List<SenderRedundancyInfo> senderReduInfoList)
        {
            SenderReduInfoList = senderReduInfoList;
        }

        /// <summary>
        /// 该口的备份关系，未保存过时为空列表
        /// </summary>
        public List<SenderRedundancyInfo> SenderReduInfoList { get; private set; }
    }
}

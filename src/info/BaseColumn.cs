using System;
using System.Collections.Generic;

namespace SmartGanttConfiguration.info
{
    /// <summary>
    /// Base for configured columns that are matched by Code.
    /// </summary>
    public abstract class BaseColumn : IColumn
    {
        public string Code { get; set; } = string.Empty;

        public BaseColumn(string code)
        {
            this.Code = code;
        }

        /// <summary>
        /// 역직렬화에 필요함
        /// </summary>
        public BaseColumn()
        {
        }


        /// <summary>
        /// Class에 속성이 정의되었는지 여부를 체크
        /// </summary>
        public bool IsValid()
        {
            return !string.IsNullOrEmpty(this.Code);
        }

        /// <summary>
        /// 컬럼 요소와 일치하는 Code 값이 있는지 여부
        /// </summary>
        public static bool Exist(BaseColumn[] columns, string code)
        {
            // A null array gives false rather than throwing.
            return columns != null && Array.Exists(columns, c => c.Code == code);
        }

        /// <summary>
        /// 컬럼 요소와 일치하는 Code가 있다면, 해당 Column의 위치값 리턴
        /// </summary>
        public static short FindIndex(BaseColumn[] columns, string code)
        {
            // The result is -1 when there is no match; an index above short.MaxValue wraps around
            // when cast.
            return (short)Array.FindIndex(columns, c => c.Code == code);
        }

        public static short FindIndex(List<BaseColumn> columns, string code)
        {
            return (short)columns.FindIndex(c => c.Code == code);
        }
    }
}

namespace SmartGanttConfiguration.info
{
    /// <summary>
    /// Gantt View, ProLINE, Done Chart에서 사용하는 Color 관련 설정 타입
    /// </summary>
    public class CodeNameInfo
    {
        public string Code { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public string TableName { get; set; } = string.Empty;


        /// <summary>
        /// 역직렬화에 필요함
        /// </summary>
        public CodeNameInfo()
        {
        }

        /// <summary>
        /// Code만 입력되었을 때, Name 속성값을 Code로 입력해주므로, Code만 입력되어도 제대로 동작해야 합니다.
        /// </summary>
        public CodeNameInfo(string code, string name = "", string tableName = "")
        {
            this.Code = code;

            // An empty name becomes the code, so a code on its own is enough.
            if (string.IsNullOrEmpty(name))
            {
                name = code;
            }

            this.Name = name;
            this.TableName = tableName;
        }



        /// <summary>
        /// Code와 Name 속성이 정의되었는지 여부를 판별
        /// </summary>
        public bool IsValid(bool isUsedColumn = false)
        {
            // Fills in Name as a side effect of the check.
            this.Formatting();
            var tableNameValidCheck = !isUsedColumn || !string.IsNullOrEmpty(this.TableName) ;
            // The non-short-circuit & evaluates both operands; the result is the same as with &&.
            return !string.IsNullOrEmpty(this.Code) & tableNameValidCheck;
        }


        /// <summary>
        /// 포멧 변경
        /// </summary>
        public void Formatting()
        {
            if (string.IsNullOrEmpty(this.Name))
            {
                this.Name = this.Code;
            }
        }
    }
}

/*
 * Configures the shared ExcelKentei import and export for the taicyusei and taicyuseitani tables,
 * with 被害 as its word and kabuRitsu as the only extra column.
 */
namespace winIneDB
{
    using System;

    //------------------------------------------------------------
    // 耐虫性検定試験のExcel出力・取込（taicyusei、列は ExcelKentei）
    //------------------------------------------------------------
    public class ExcelTaicyusei : ExcelKentei
    {
        public ExcelTaicyusei(PgConnect oraCn, ineConfigData ineConfig, String hyoCode)
            : base(oraCn, ineConfig, hyoCode, "taicyusei", "taicyuseitani", "被害", new String[] { "kabuRitsu" })
        {
        }
    }
}

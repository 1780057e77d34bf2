/*
 * Configures the shared ExcelKentei import and export for the taibyousei and taibyouseitani
 * tables, with 発病 as its word and kabuRitsu as the only extra column.
 */
namespace winIneDB
{
    using System;

    //------------------------------------------------------------
    // 耐病性検定試験のExcel出力・取込（taibyousei、列は ExcelKentei）
    //------------------------------------------------------------
    public class ExcelTaibyousei : ExcelKentei
    {
        public ExcelTaibyousei(PgConnect oraCn, ineConfigData ineConfig, String hyoCode)
            : base(oraCn, ineConfig, hyoCode, "taibyousei", "taibyouseitani", "発病", new String[] { "kabuRitsu" })
        {
        }
    }
}

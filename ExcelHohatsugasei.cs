/*
 * Sets up the shared test-sheet export and import for sprouting data: records go to hohatsugasei,
 * unit headings come from hohatsugaseiTani, headings start with 発芽, and five rate columns
 * hatsugaritsu1 to hatsugaritsu5 follow.
 */
namespace winIneDB
{
    using System;

    //------------------------------------------------------------
    // 穂発芽性検定試験のExcel出力・取込（hohatsugasei、列は ExcelKentei）
    //------------------------------------------------------------
    public class ExcelHohatsugasei : ExcelKentei
    {
        public ExcelHohatsugasei(PgConnect oraCn, ineConfigData ineConfig, String hyoCode)
            : base(oraCn, ineConfig, hyoCode, "hohatsugasei", "hohatsugaseiTani", "発芽", new String[] { "hatsugaritsu1", "hatsugaritsu2", "hatsugaritsu3", "hatsugaritsu4", "hatsugaritsu5" })
        {
        }
    }
}

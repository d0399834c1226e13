/*
 * Names are parsed case-insensitively from the configured language; values run from ENG = 0 to KOR
 * = 15.
 */
namespace Syromex.GARNOVO
{
    /// <summary>
    /// 语言类型
    /// </summary>
    public enum LanguageCode
    {
        ENG,
        CHS,
        CHT,
        ZHH,
        FRA,
        ESP,
        ESM,
        DEU,
        JPN,
        PTG,
        RUS,
        ITA,
        PLK,
        ARG,
        HEB,
        KOR
    }
}

/*
 * Opens the shared rename-and-memo screen on the cross folder, filled from the open cross result
 * list; on rename it marks that list as changed and hands it the new name.
 */
namespace WindowsFormsApplication1
{
    /// <summary>
    /// クロス結果の名前変更・メモ変更画面 (renamedata の画面を cross フォルダで使う)
    /// </summary>
    public class renamecross : renamedata
    {
        public renamecross()
            : base("cross", "クロス結果", loadcross.loadcrossInstance.textBoxText, loadcross.loadcrossInstance.datetimeText,
                   loadcross.loadcrossInstance.memoText, loadcross.loadcrossInstance.signText,
                   name => { loadcross.loadcrossInstance.signText = "変更"; loadcross.loadcrossInstance.textBoxText = name; })
        {
        }
    }
}

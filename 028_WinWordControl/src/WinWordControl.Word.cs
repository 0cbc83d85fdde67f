namespace WinWordControl
{
    using System;
    using Word = Microsoft.Office.Interop.Word;

    public partial class WinWordControl
    {
        /// <summary>
        /// Uruchamia aplikację Word, podpina jej zdarzenia i osadza jej okno w kontrolce. Gdy Worda nie da się
        /// uruchomić ani osadzić, kontrolka zostaje bez niego (CzyWordDostepny = false).
        /// </summary>
        private void InitializeWord()
        {
            try
            {
                wd = new Word.ApplicationClass();
                wd.DocumentBeforeClose += OnClose;
                wd.DocumentOpen += OnOpenDoc;
                wd.ApplicationEvents4_Event_NewDocument += OnNewDoc;
                wd.ApplicationEvents4_Event_Quit += OnQuit;

                wordWnd = FindWindow("Opusapp", null);
                if (wordWnd != 0)
                {
                    oryginalneWordWnd = SetParent(wordWnd, this.Handle.ToInt32());
                    OnResize();
                }
            }
            catch (Exception)
            {
                wd = null;
                czyWordDostepny = false;
            }
        }
    }
}

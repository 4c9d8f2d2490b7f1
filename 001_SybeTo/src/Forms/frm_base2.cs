namespace SybeTo.Forms
{
    /// <summary>
    /// Second base of the keypad and entry dialogs. It has the same title, content panel,
    /// bottom bar and helpers as frm_base, which it inherits.
    /// </summary>
    public partial class frm_base2 : frm_base
    {
        public frm_base2()
        {
            InitializeComponent();
        }
    }
}

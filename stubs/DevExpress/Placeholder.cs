// Stand-in for DevExpress: placeholder until the controls are written.
namespace DevExpress.Utils { }

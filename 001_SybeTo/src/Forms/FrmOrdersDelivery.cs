/*
 * Declares AddOperationHandler, a delegate for callbacks that receive one item id as a long; each
 * subscriber decides what to do with that id.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;

using System.Collections.Concurrent;
using SybeTo.Models;
using SybeTo.Models.DocOrderDeliverys;
using SybeTo.Models.RetailCards;
using SybeTo.Models.OrderDeliveryOperations;

namespace SybeTo.Forms
{
    public delegate void AddOperationHandler(long item_id);

}

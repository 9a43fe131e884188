/*
 * Tests the static Dialog helpers by inspecting MaterialDialog.Pending, the dialogs currently
 * shown, and answering each dialog through its own Confirm, Dismiss or TapAction. xUnit builds a
 * new class instance per test, so the constructor initializes Forms and creates an Application
 * before every test. Each test closes what it opened, and some assert that Pending ends empty.
 */
using System.Linq;
using System.Threading.Tasks;
using SolsaTor.UI.Dialogs;
using Xamarin.Forms;
using XF.Material.Forms.UI.Dialogs;
using Xunit;

namespace UI.Tests
{
    public class DialogTests
    {
        public DialogTests()
        {
            Forms.Init(new Android.App.Activity(), null);
            new Application();
        }

        [Fact]
        public async Task Loading_ShowsOneDialogThatLaterCallsRetitle_UntilDismissed()
        {
            // A second call while loading is shown reuses that dialog and only changes its
            // message.
            await Dialog.LoadingAsync("登录中");
            await Dialog.LoadingAsync("固件升级中(50%)...");

            var loading = Assert.IsType<MaterialLoadingDialog>(Assert.Single(MaterialDialog.Pending));
            Assert.Equal("固件升级中(50%)...", loading.MessageText);

            // Once dismissed, the next call builds a new dialog, hence NotSame.
            await Dialog.DismissLoadingAsync();
            Assert.Empty(MaterialDialog.Pending);
            await Dialog.LoadingAsync("正在添加设备");
            Assert.NotSame(loading, Assert.Single(MaterialDialog.Pending));
            await Dialog.DismissLoadingAsync();
        }

        [Fact]
        public async Task Snackbar_ReturnsWhetherItsActionWasTapped()
        {
            // Not awaited yet: the task finishes only when the action is tapped or the 5000 ms run
            // out.
            var tapped = Dialog.SnackbarAsync("打开通知权限可以优化使用体验哦", "现在就去", 5000);
            var snackbar = Assert.IsType<MaterialSnackbar>(MaterialDialog.Pending.Last());
            // The button text is padded with two spaces on each side, so the match uses the padded
            // string.
            Assert.Contains(Descendants(snackbar).OfType<Button>(), b => b.Text == "  现在就去  ");
            snackbar.TapAction();
            Assert.True(await tapped);

            // With 50 ms and no tap, the task yields false and the snackbar leaves Pending.
            Assert.False(await Dialog.SnackbarAsync("使用优惠券失败", "重新使用", 50));
            Assert.Empty(MaterialDialog.Pending);
        }

        [Fact]
        public async Task Confirm_ReturnsTheButtonTapped()
        {
            // Confirm on the alert yields true; Dismiss below yields false.
            var delete = Dialog.ConfirmAsync("是否要删除此设备?", "提示", "删除", "取消");
            ((MaterialAlertDialog)MaterialDialog.Pending.Last()).Confirm();
            Assert.True(await delete);

            var upgrade = Dialog.ConfirmAsync("修复已知问题", "发现新固件", "升级", "暂不升级");
            ((MaterialAlertDialog)MaterialDialog.Pending.Last()).Dismiss();
            Assert.False(await upgrade);
            Assert.Empty(MaterialDialog.Pending);
        }

        /// <summary>
        /// Depth first over LogicalChildren: each child comes before its own descendants.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Element> Descendants(Element element)
            => ((IElementController)element).LogicalChildren.SelectMany(child => new[] { child }.Concat(Descendants(child)));
    }
}

/*
 * Starts an App, checks the splash page shows first, then after a fixed wait checks that the main
 * page replaced it and the logo ended opaque and shifted left.
 */
using System.Threading.Tasks;
using Host;
using Xamarin.Forms;
using Xunit;

namespace SelteVio.Tests
{
    public class StartTests : AppTest
    {
        [Fact]
        public Task Splash_fades_in_then_hands_over_to_the_main_menu() => OnUi(async () =>
        {
            app = new App();
            StandInPlatform.Start(app);
            var splash = Assert.IsType<Splash>(Current);

            // The delay must outlast the splash animation and handover, or the checks below fail.
            await Task.Delay(9000);

            Assert.IsType<MainPage>(Current);
            var logo = Find<Image>(splash, "imgLogo");
            Assert.Equal(1, logo.Opacity);
            Assert.Equal(-1080, logo.TranslationX);
        });
    }
}

using Microsoft.Xna.Framework.Input;
using Xunit;

namespace CreatureInvaders.Tests
{
    public class JobTests
    {
        [Fact]
        public void Start_OpensOnTheHomeMenuWithStartSelected()
        {
            using (TestGame game = new TestGame())
            {
                Assert.True(game.HomeMenu.isVisible());
                Assert.False(game.DifficultyMenu.isVisible());
                Assert.Equal("btn_start_sel", TestGame.Get<Button>(game.HomeMenu, "btn1").Texture);
                Assert.Equal("btn_diff", TestGame.Get<Button>(game.HomeMenu, "btn2").Texture);
                Assert.False(game.CreatureGame.gameActive);
            }
        }

        [Fact]
        public void Quit_ExitButtonEndsTheProgram()
        {
            using (TestGame game = new TestGame())
            {
                bool exited = false;
                game.Exiting += (s, e) => exited = true;
                game.Hold(12, Keys.Down);
                game.Hold(12, Keys.Down);
                game.Press(Keys.Space);
                game.RunOneFrame();
                Assert.True(game.HomeMenu.quit);
                Assert.True(exited);
            }
        }
    }
}

/*
 * Drives Form1 only through its controls and private game state. Controls are found by type and
 * caption, guesses are typed and submitted by a button click, and the hidden word is fixed through
 * reflection so outcomes are predictable. xUnit builds a new instance for each test, so every test
 * gets its own shown form, disposed afterwards.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using zadanie;

namespace Tests
{
    public class Form1Tests : IDisposable
    {
        private readonly Form1 form = new Form1();

        public Form1Tests()
        {
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private T Find<T>(Func<T, bool> match) where T : Control
        {
            // Single throws unless exactly one control of type T matches, so the lookups below
            // assume one RichTextBox, one TextBox, and uniquely captioned buttons and labels.
            return form.Controls.OfType<T>().Single(match);
        }

        private RichTextBox Feedback => Find<RichTextBox>(c => true);
        private Button GuessButton => Find<Button>(c => c.Text == "Zgadnij");
        private Label Attempts => Find<Label>(c => c.Text.StartsWith("Pozostałe"));

        /// <summary>
        /// Reads the private instance field gameState by name; if that field is renamed, GetField
        /// returns null and every test using State fails.
        /// </summary>
        private Form1.GameState State =>
            (Form1.GameState)typeof(Form1).GetField("gameState", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private void Guess(string word)
        {
            Find<TextBox>(c => true).Text = word;
            GuessButton.PerformClick();
        }

        [Fact]
        public void StartsANewGame()
        {
            Assert.Equal("Literaki", form.Text);
            Assert.Equal("Pozostałe próby: 6", Attempts.Text);
            Assert.True(GuessButton.Enabled);
            Assert.Equal("", Feedback.Text);
            Assert.Equal(5, State.HiddenWord.Length);
        }

        [Fact]
        public void GuessColoursEachLetter()
        {
            State.HiddenWord = "KOTEK";
            Guess("kreda");

            // KREDA against KOTEK: K is in place (green), E occurs elsewhere (orange), and R, D
            // and A are absent (black).
            Color[] expected = { Color.Green, Color.Black, Color.Orange, Color.Black, Color.Black };
            for (int i = 0; i < expected.Length; i++)
            {
                // Each letter is followed by one more character in the feedback, so letter i sits
                // at offset 2·i.
                Feedback.Select(2 * i, 1);
                Assert.Equal("KREDA"[i].ToString(), Feedback.SelectedText);
                Assert.Equal(expected[i].ToArgb(), Feedback.SelectionColor.ToArgb());
            }
            Assert.Equal("Pozostałe próby: 5", Attempts.Text);
        }

        [Fact]
        public void GuessingTheWordWins()
        {
            State.HiddenWord = "KOTEK";
            Guess("kotek");

            Assert.Equal("Gratulacje! Odgadłeś słowo!", Feedback.Text);
            Assert.False(GuessButton.Enabled);
        }

        [Fact]
        public void SixWrongGuessesLose()
        {
            State.HiddenWord = "KOTEK";
            // Six misses use up all six starting attempts.
            for (int i = 0; i < 6; i++)
                Guess("balon");

            Assert.Equal("Przegrałeś! Prawidłowe słowo to: KOTEK", Feedback.Text);
            Assert.False(GuessButton.Enabled);
        }

        [Fact]
        public void GuessOfWrongLengthShowsAnErrorAndUsesNoAttempt()
        {
            string caption = null;
            var timer = new Timer { Interval = 100 };
            // The error message box is modal and PerformClick blocks until it closes. This Forms
            // timer ticks on the dialog's message loop, records the caption of every other open
            // form and closes it.
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                {
                    caption = open.Text;
                    open.Close();
                }
            };
            // Started before Guess because Guess only returns once the dialog is gone.
            timer.Start();
            Guess("kot");
            timer.Dispose();

            Assert.Equal("Błąd", caption);
            Assert.Equal("Pozostałe próby: 6", Attempts.Text);
            Assert.Equal("", Feedback.Text);
        }

        [Fact]
        public void NewGameAfterAFinishedGameStartsAgain()
        {
            State.HiddenWord = "KOTEK";
            Guess("kotek");
            Find<Button>(c => c.Text == "Nowa Gra").PerformClick();

            Assert.Equal("", Feedback.Text);
            Assert.Equal("Pozostałe próby: 6", Attempts.Text);
            Assert.True(GuessButton.Enabled);
        }
    }
}

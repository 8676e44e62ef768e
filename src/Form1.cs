/*
 * Runs a five-letter word-guessing game in a window. The constructor builds the controls in code
 * and starts a round, which puts a randomly picked hidden word into a fresh GameState and resets
 * the display. Each guess-button click upper-cases the text box and checks its length. CheckGuess
 * then writes the guess into the rich text box, one colour per letter, stores it and counts down
 * attempts. A win, or running out of attempts, replaces the history with a result message and
 * disables guessing until the new-game button starts another round.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace zadanie
{
    public partial class Form1 : Form
    {
        private GameState gameState;
        private RichTextBox lblFeedback;
        private TextBox txtGuess;
        private Button btnGuess;
        private Label lblAttempts;
        private Button btnNewGame;
        private Label lblInfo;

        public Form1()
        {
            // InitializeWordleControls must run before StartNewGame, because StartNewGame writes
            // to lblFeedback, txtGuess, lblAttempts and btnGuess, which are null until they are
            // created.
            InitializeComponent();
            InitializeWordleControls();
            StartNewGame();
            Text = "Literaki";

            btnGuess.BackColor = Color.LightBlue;
            btnGuess.ForeColor= Color.Black;

            btnNewGame.BackColor = Color.LightBlue;
            btnNewGame.ForeColor= Color.Black;
        }

        private void InitializeWordleControls()
        {
            lblFeedback = new RichTextBox {
                Location= new Point(10, 10),
                Width=300,
                Height = 170,
                ReadOnly = true,
                BorderStyle = BorderStyle.None,
                Font = new Font("Arial", 18)
            };

            Controls.Add(lblFeedback);

            // Rows are placed relative to the feedback box: with Top 10 and Height 170 its Bottom
            // is 180, so the guess row sits at y 190.
            txtGuess = new TextBox { Location = new Point(10, lblFeedback.Bottom + 10), Width = 150 };
            Controls.Add(txtGuess);

            btnGuess = new Button { Text = "Zgadnij", Location = new Point(170, lblFeedback.Bottom + 10) };
            btnGuess.Click += btnGuess_Click;
            Controls.Add(btnGuess);

            lblAttempts = new Label { Location = new Point(10, txtGuess.Bottom + 10), AutoSize = true };
            Controls.Add(lblAttempts);

            lblInfo = new Label { Text = "Wpisz pięcioliterowe słowo!", Location = new Point(lblFeedback.Right + 7, lblFeedback.Top), AutoSize = true, Font = new Font("Arial", 15) };
            Controls.Add(lblInfo);

            btnNewGame = new Button { Text = "Nowa Gra", Location = new Point(170, txtGuess.Bottom + 10) };
            btnNewGame.Click += btnNewGame_Click;
            Controls.Add(btnNewGame);
        }

        private void StartNewGame()
        {
            // Replacing the whole GameState each round gives an empty PreviousFeedbacks list and
            // resets AttemptsLeft to MaxAttempts.
            gameState = new GameState
            {
                HiddenWord = GenerateRandomWord(),
                AttemptsLeft = GameState.MaxAttempts
            };

            lblFeedback.Text = "";
            txtGuess.Text = "";
            UpdateAttemptsLabel();
            btnGuess.Enabled = true;
        }

        private string GenerateRandomWord()
        {
            string[] wordList = new[]
            {
                "BALON", "BOMBA", "BURZA", "DAWCA", "EFEKT", "FAJKA", "FARBA", "FLIRT", "FORMA", "FRAZA",
                "FUTRO", "FUTRA", "GLINA", "HAMAK", "JAJKO", "KLUCZ", "KOLOR", "KOMAR", "KRZYK",
                "LASKA", "MUCHA", "OBRAZ",
                "ATLAS", "BATON", "BILET", "CHAOS", "DROGA", "FACET", "FOTEL", "FORSA", "GROSZ", "GRUPA",
                "HOTEL", "IKONA", "JAZDA", "KARTA", "LAMPA", "MASKA", "METAL", "METRO", "NAUKA", "NAROD",
                "NUMER", "NUDNY", "OCEAN", "PASEK", "PASTA", "RADIO", "SCENA", "TALIA", "TARAS", "ULICA",
                "UMOWA", "WAGON", "WIATR", "WIDOK", "ZAMEK", "ZEBRA", "ZEGAR", "KARTA", "NARTY", "ROWER",
                "SKLEP", "FOTEL", "MISKA", "KIBEL", "KRABA", "DUSZA", "ROZUM", "RYNNA", "DYMKA", "SZMUR",
                "RAMPA", "OCZKO", "FARBA", "JACHT", "KRUCH", "GRUSZ", "KIJEK", "RZEKA", "CHLEW", "KLAPA",
                "CZAPA", "AKORD", "TRAWA", "DZWON", "TANIE", "LAMPA", "PLAMA", "SKARB", "DROGA", "MLEKO",
                "RZECZ", "WOREK", "KOTEK", "PRZED", "KRZYK", "NAPIS", "KAPEL", "STADO",
            };

            // Next(n) returns 0 to n-1, so every index is in range; words listed twice, such as
            // KARTA or FOTEL, are drawn twice as often.
            int index = new Random().Next(wordList.Length);
            return wordList[index];
        }

        private void CheckGuess(string guess)
        {
            if (!IsGuessValid(guess))
                return;

            char[] hiddenWordChars = gameState.HiddenWord.ToCharArray();
            char[] guessChars = guess.ToCharArray();
            StringBuilder feedback = new StringBuilder();

            for (int i = 0; i < gameState.HiddenWord.Length; i++)
            {
                Color color = DetermineTextColor(hiddenWordChars[i], guessChars[i]);
                feedback.Append($"{guess[i]} ");
                lblFeedback.AppendText($"{guess[i]} ", color); // Append colored text
            }

            lblFeedback.AppendText(Environment.NewLine); // Append a newline character

            // Trim drops the trailing space, so the letters of BALON are stored as "B A L O N".
            gameState.PreviousFeedbacks.Add(feedback.ToString().Trim());
            // The count drops before the end check, so the sixth guess leaves 0 and ends the game;
            // HandleEndOfGame re-checks the win, so a correct sixth guess still shows the
            // congratulation.
            gameState.AttemptsLeft--;

            if (IsGameWon(feedback) || gameState.AttemptsLeft == 0)
            {
                HandleEndOfGame(feedback);
            }

            // Runs after HandleEndOfGame, so a lost game shows 0 attempts left.
            UpdateAttemptsLabel();
        }


        private bool IsGuessValid(string guess)
        {
            // Only the length is checked, against the hidden word's own length, so any characters
            // of that length are accepted as a guess.
            if (guess.Length != gameState.HiddenWord.Length)
            {
                MessageBox.Show("Hasło musi mieć dokładnie 5 liter.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private Color DetermineTextColor(char hiddenChar, char guessChar)
        {
            // Each letter is coloured on its own, without counting repeats: hidden BALON and guess
            // LALKA give L orange, A green, L green, K black, A orange.
            return hiddenChar == guessChar ? Color.Green :
                   gameState.HiddenWord.Contains(guessChar) ? Color.Orange : Color.Black;
        }

        private bool IsGameWon(StringBuilder feedback)
        {
            // The builder holds each letter followed by a space, so removing the spaces rebuilds
            // the guess, "B A L O N " becomes BALON, which is then compared exactly with the
            // hidden word.
            string currentTry = feedback.ToString().Replace(" ", "");
            return currentTry == gameState.HiddenWord;
        }

        private void HandleEndOfGame(StringBuilder feedback)
        {
            if (IsGameWon(feedback))
            {
                // Assigning Text replaces every coloured guess row with this single message.
                lblFeedback.ForeColor = Color.Green;
                lblFeedback.Text = "Gratulacje! Odgadłeś słowo!";
            }
            else
            {
                lblFeedback.ForeColor = Color.Red;
                lblFeedback.Text = "Przegrałeś! Prawidłowe słowo to: " + gameState.HiddenWord;
            }
            // Together with the Enabled check in btnGuess_Click, this blocks further guesses until
            // StartNewGame enables the button again.
            btnGuess.Enabled = false;
        }

        private void UpdateAttemptsLabel()
        {
            lblAttempts.Text = $"Pozostałe próby: {gameState.AttemptsLeft}";
        }

        private void btnNewGame_Click(object sender, EventArgs e)
        {
            StartNewGame();
        }

        private void btnGuess_Click(object sender, EventArgs e)
        {
            // Upper-casing matches the all-capital word list, so a guess typed in lower case can
            // still match the hidden word.
            string guess = txtGuess.Text.ToUpper();
            if (IsGuessValid(guess) && btnGuess.Enabled)
            {
                CheckGuess(guess);
            }
        }
        public class GameState
        {
            public const int MaxAttempts = 6;
            public string HiddenWord { get; set; }
            public int AttemptsLeft { get; set; }
            public List<string> PreviousFeedbacks { get; } = new List<string>();
        }
    }
}

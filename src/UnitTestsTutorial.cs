using NUnit.Framework;

namespace UnitTestsTutorial {
    [TestFixture]
    public class TestClass {
        /// <summary>
        /// One instance is shared by every test, so each test sees the num the previous one left.
        /// </summary>
        private Bla b;

        [TestFixtureSetUp]
        public void Init() {  // cela se passe au tout début du test et une seule fois
            b = new Bla();
        }

        [TestFixtureTearDown]
        public void Dispose() {  // cela se passe à la fin du test est une seule fois
            // Runs after all tests, so this value never reaches Test2.
            b.num = 6;
        }

        [Test]  // pour lancer les deux tests :
        //     -> clic-droit sur UnitTestsTutorial dans Solution Explorer
        //     -> choisir Unit Tests et puis Debug
        //     -> ouvrir la fenêtre Unit Tests : en haut à gauche de Visual
        //           il suffit de cliquer sur “Run”.

        public void Test1() { // cette première fonction est un test correct
            b.num = 5;
            Assert.AreEqual(120, b.Factorial());
            // Attention car dès qu’on arrive à un problème (erreur) la fonction s’arrête
        }

        [Test]
        public void Test2() { // cette deuxième fonction a une erreur et indique le 
            // nombre d’erreurs même s’il s’arrête au premier
            Assert.AreEqual(720, b.Factorial());
        }
    }

    class Bla {
        public int num;

        public Bla() {
            num = 0;
        }

        public int Factorial () {
            if (num <= 1) {
                return 1;
            } else {
                // Postfix decrement multiplies by the old value, then recurses on the lowered one:
                // num 5 gives 5*4*3*2*1 = 120 and leaves num at 1.
                return num-- * Factorial();  
            }
        }
    }

}

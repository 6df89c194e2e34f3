/*
 * Drives Form1 only through its controls, looked up by name: each test fills the six input boxes,
 * clicks button1, then compares the visible answer boxes and their text. The inputs are read as a1
 * x + b1 y = c1 and a2 x + b2 y = c2. Whole-number answers for x and y go to RHKTB1 and RHKTB2. A
 * fractional x shows as RHKTB3 over RHKTB4, and a fractional y as RHKTB5 over RHKTB6. xUnit builds
 * a fresh, shown form for every test and disposes it afterwards.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// One Windows Forms UI at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace shukudai
{
    public class Form1Tests : IDisposable
    {
        private readonly Form1 form = new Form1();

        public Form1Tests()
        {
            // Visible reports false for every control on a form that is not shown, so without this
            // Shown would always return an empty string.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        // Boxes in the order a1, b1, c1, a2, b2, c2, then 解く！ is pressed.
        private void Solve(params string[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                form.Controls["RHTB" + (i + 1)].Text = values[i];
            }
            ((Button)form.Controls["button1"]).PerformClick();
        }

        // The visible answer boxes, each with its text.
        private string Shown()
        {
            // Boxes are taken in index order and hidden ones are dropped, so nothing visible
            // yields an empty string.
            return string.Join(" ", Enumerable.Range(1, 6)
                .Select(i => form.Controls["RHKTB" + i])
                .Where(box => box.Visible)
                .Select(box => box.Name + "=" + box.Text));
        }

        [Fact]
        public void OpensFromItsResourcesAndSolvesInIntegers()
        {
            Assert.Equal("宿題お助け君", form.Text);
            Solve("1", "1", "3", "1", "-1", "1");
            Assert.Equal("RHKTB1=2 RHKTB2=1", Shown());
        }

        [Fact]
        public void SolvesInReducedFractionsWithTheSignOnTheNumerator()
        {
            // 2x+3y=1 and x−y=1 give determinant 2·(−1)−3·1=−5, so x=(−4)/(−5)=4/5 and
            // y=1/(−5)=−1/5.
            Solve("2", "3", "1", "1", "-1", "1");
            Assert.Equal("RHKTB3=4 RHKTB4=5 RHKTB5=-1 RHKTB6=5", Shown());
        }

        [Fact]
        public void ParallelLinesHaveNoSolution()
        {
            Solve("1", "1", "1", "1", "1", "2");
            Assert.Equal("RHKTB1=解なし RHKTB2=解なし", Shown());
        }

        [Fact]
        public void DependentEquationsAreIndeterminate()
        {
            Solve("2", "4", "6", "1", "2", "3");
            Assert.Equal("RHKTB1=不定 RHKTB2=不定", Shown());
        }

        [Fact]
        public void AllCoefficientsZero()
        {
            Solve("0", "0", "0", "0", "0", "0");
            Assert.Equal("RHKTB1=不定 RHKTB2=不定", Shown());
            Solve("0", "0", "5", "0", "0", "0");
            Assert.Equal("RHKTB1=解なし RHKTB2=解なし", Shown());
        }

        [Fact]
        public void XAbsentLeavesXFreeAndSolvesY()
        {
            // 4y=−6 gives y=−3/2 with x free, while 3y=6 gives the whole number 2.
            Solve("0", "4", "-6", "0", "0", "0");
            Assert.Equal("RHKTB1=不定 RHKTB5=-3 RHKTB6=2", Shown());
            Solve("0", "0", "0", "0", "3", "6");
            Assert.Equal("RHKTB1=不定 RHKTB2=2", Shown());
        }

        [Fact]
        public void YAbsentLeavesYFreeAndSolvesX()
        {
            Solve("0", "0", "0", "4", "0", "6");
            Assert.Equal("RHKTB2=不定 RHKTB3=3 RHKTB4=2", Shown());
            Solve("-2", "0", "4", "0", "0", "0");
            Assert.Equal("RHKTB1=-2 RHKTB2=不定", Shown());
        }

        [Fact]
        public void ASecondPressHidesTheFirstAnswer()
        {
            Solve("2", "3", "1", "1", "-1", "1");
            Solve("1", "1", "3", "1", "-1", "1");
            Assert.Equal("RHKTB1=2 RHKTB2=1", Shown());
        }

        [Fact]
        public void ABoxThatIsNotAnIntegerShowsNoAnswer()
        {
            Solve("1", "1", "3", "1", "-1", "1");
            Solve("", "1", "3", "1", "-1", "1");
            Assert.Equal("", Shown());
        }
    }
}

using System.Collections.Generic;
using MasterAI;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ExperienceTests : Scene
    {
        private static Level NewLevel(GameObject go, int min, int max)
        {
            Level level = go.AddComponent<Level>();
            IntValue value = (IntValue)Get(level, "level");
            value.Min = min;
            value.Max = max;
            value.Set(min);
            return level;
        }

        private static PlayerExperience NewPlayer(out Level level)
        {
            GameObject player = Inactive("Player");
            // The object stays inactive while its components are added, so GameObject.Add does not
            // wake them. The level field is set before SetActive(true) passes the object to
            // EngineLoop.Activate.
            level = NewLevel(player, 1, 10);
            PlayerExperience exp = player.AddComponent<PlayerExperience>();
            Set(exp, "level", level);
            player.SetActive(true);
            return exp;
        }

        [Fact]
        public void AddingExperienceRaisesTheLevelAndReportsEachStep()
        {
            Level level;
            PlayerExperience exp = NewPlayer(out level);
            List<float[]> steps = new List<float[]>();
            // Each event is flattened to an array so that whole steps can be compared with
            // Assert.Equal.
            exp.Change += a => steps.Add(new[] { a.PrevExp, a.InExp, a.InExpWithFactor, a.CurExp, a.ExpToLevel });

            exp.AddExperience(80);
            Assert.Equal(1, exp.CurrentLevel);
            exp.AddExperience(50);

            // 80 + 50 passes the 100 needed at level 1, so the level becomes 2. In every step the
            // input with the factor equals the raw input.
            Assert.Equal(2, level.Value);
            Assert.Equal(new[] { 0f, 80, 80, 80, 100 }, steps[0]);
            Assert.Equal(new[] { 80f, 50, 50, 30, 200 }, steps[1]);
            Assert.Equal(new[] { 30f, 70, 70, 0, 200 }, steps[2]);
            // The new level keeps the leftover.
            Assert.Equal(30, exp.Experience);

            // Past the table's end, at the top level, nothing changes.
            level.Value = 10;
            exp.AddExperience(1200);
            Assert.Equal(10, level.Value);
        }

        [Fact]
        public void ExperienceSetterAddsTheDifferenceUnlessChangesAreOff()
        {
            Level level;
            PlayerExperience exp = NewPlayer(out level);
            exp.Experience = 50;
            exp.Experience = 70;
            Assert.Equal(70, exp.Experience);

            exp.CanChangeExp = false;
            exp.AddExperience(500);
            Assert.Equal(70, exp.Experience);
            Assert.Equal(1, level.Value);
        }

        [Fact]
        public void LevelClampsItsValueAndReportsOnlyMoves()
        {
            Level level = NewLevel(Inactive("Level"), 1, 5);
            List<int[]> changes = new List<int[]>();
            level.Change += (prev, cur) => changes.Add(new[] { prev, cur });

            level.Value = 9;
            Assert.Equal(5, level.Value);
            level.Value = 5;
            level++;
            level.Value = -3;
            level--;
            Assert.Equal(1, (int)level);
            level++;
            level.Min = 3;
            level.Value = 5;
            level.Max = 4;

            Assert.Equal(4, level.Value);
            Assert.Equal(new[] { new[] { 1, 5 }, new[] { 5, 1 }, new[] { 1, 2 }, new[] { 2, 3 }, new[] { 3, 5 }, new[] { 5, 4 } }, changes);
        }

        [Fact]
        public void ConverterTableEdges()
        {
            // The table holds 100, 200, 300 and 400. Level 0 and level 4 have no next step, so
            // they give -1. Levels 1 to 3 cost 100 + 200 = 300. From level 2, 350 buys level 3 for
            // 200 and leaves 150.
            PlayerExperienceConverter c = new PlayerExperienceConverter(new float[] { 100, 200, 300, 400 });

            Assert.Equal(-1, c.ExpForNextLevel(0));
            Assert.Equal(200, c.ExpForNextLevel(2));
            Assert.Equal(-1, c.ExpForNextLevel(4));
            Assert.Equal(300, c.ExpBetweenLevels(1, 3));
            Assert.Equal(0, c.ExpBetweenLevels(2, 1));
            Assert.Equal(-1, c.ExpBetweenLevels(0, 2));
            float rest;
            Assert.Equal(3, c.ExpToLevel(350, out rest, 2));
            Assert.Equal(150, rest);
            Assert.Equal(-1, c.ExpToLevel(1000));
            Assert.Equal(-1, c.ExpToLevel(10, 0));
            Assert.Equal(100, c.LevelToExp(1));
            Assert.Equal(-1, c.LevelToExp(-1));
        }

        private static float Error(Network net, float[][] inputs, float[][] outputs)
        {
            // The sum of squared differences over every sample and output. It is compared before
            // and after training.
            float sum = 0;
            for (int i = 0; i < inputs.Length; i++)
            {
                float[] answer = net.Answer(inputs[i]);
                for (int j = 0; j < answer.Length; j++)
                    sum += (outputs[i][j] - answer[j]) * (outputs[i][j] - answer[j]);
            }
            return sum;
        }

        [Fact]
        public void NetworkLearnsSavesAndLoads()
        {
            // A fixed seed makes the random starting weights, and so this test, repeatable.
            MasterScript.rand = new System.Random(1);
            Network net = new Network(new[] { 3, 3, 2 });
            float[][] inputs = { new[] { 1f, 0, 0 }, new[] { 0, 1f, 0 }, new[] { 0, 0, 1f } };
            float[][] outputs = { new[] { 0.5f, 0.1f }, new[] { 0.1f, 0.5f }, new[] { 0.3f, 0.3f } };
            float before = Error(net, inputs, outputs);

            for (int round = 0; round < 2000; round++)
                for (int i = 0; i < inputs.Length; i++)
                    net.Learn(outputs[i], net.Answer(inputs[i]));

            // Training must cut the error to below a hundredth of its starting value.
            Assert.True(Error(net, inputs, outputs) < before / 100);
            Network copy = new Network(new[] { 3, 3, 2 });
            copy.Load(net.Save());
            Assert.Equal(net.Answer(inputs[1]), copy.Answer(inputs[1]));
            // An input of the wrong length, here 2 values for 3 inputs, must give null.
            Assert.Null(net.Answer(new[] { 1f, 0 }));

            // Each output neuron's weights move by its own derivative.
            Network pair = new Network(new[] { 1, 2 }, new[] { 0f, 1.5f });
            pair.Learn(new[] { 0f, 0f }, pair.Answer(new[] { 1f }), 0.5f);
            // With input 1 and target 0, output 1 starts at sin(1.5). Its expected weight is 1.5 -
            // sin(1.5)*0.5*cos(sin(1.5)), where 0.5 is the rate and the cosine is taken of the
            // output. The new answer is the sine of that weight, checked to 4 places. Output 0
            // starts at sin(0) = 0, which already matches its target.
            Assert.Equal(System.Math.Sin(1.5 - System.Math.Sin(1.5) * 0.5 * System.Math.Cos(System.Math.Sin(1.5))), pair.Answer(new[] { 1f })[1], 4);
        }
    }
}

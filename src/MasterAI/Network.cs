/*
 * Implements a fully connected feedforward network: jagged layers of Neuron values joined by Link
 * weight matrices, one Link per adjacent layer pair. Answer pushes input forward with a sine
 * activation and stores every neuron's output in Power. Learn reads those stored Powers, so it
 * works on whatever the last Answer call left behind. It backpropagates the output error through
 * the weights and adjusts them with a cosine factor. Save, Load and the weights constructor all
 * share one layer, row, column order for the flat weight list.
 */
using System;

namespace MasterAI
{
    public class Network
    {
        /// <summary>
        /// Indexed [layer][neuron]; the outer length equals the length of the size array.
        /// </summary>
        private Neuron[][] m_Matrix;
        /// <summary>
        /// Entry k joins layer k (rows) to layer k+1 (columns), so there is one fewer Link than
        /// layers.
        /// </summary>
        private Link[] m_Weights;
        /// <summary>
        /// Learning rate used whenever Learn receives a delta of 0.
        /// </summary>
        private float m_DeltaD = 0.15f;

        /// <summary>
        /// Each entry of size is a layer's neuron count; for example {3,4,2} builds three layers
        /// with Links of 3x4 and 4x2.
        /// </summary>
        public Network(int[] size)
        {
            m_Matrix = new Neuron[size.Length][];
            m_Weights = new Link[size.Length - 1];
            for (int i = 1; i < size.Length; i++)
            {
                m_Weights[i - 1] = new Link(size[i - 1], size[i]);
            }

            for (int i = 0; i < m_Matrix.Length; i++)
            {
                m_Matrix[i] = new Neuron[size[i]];
                for (int j = 0; j < m_Matrix[i].Length; j++)
                {
                    m_Matrix[i][j] = new Neuron();
                }
            }

            for (int k = 0; k < m_Weights.Length; k++)
            {
                for (int i = 0; i < m_Weights[k].RowSize; i++)
                {
                    for (int j = 0; j < m_Weights[k].ColumnSize; j++)
                    {
                        // NextDouble lies in [0,1), so halving it and adding 0.3 gives starting
                        // weights in [0.3, 0.8).
                        m_Weights[k].Set(i, j, (float)MasterScript.rand.NextDouble() / 2f + 0.3f);
                    }
                }
            }
        }

        /// <summary>
        /// The weights array must hold at least the sum of rows*columns over all Links; a shorter
        /// one throws at weights[k++].
        /// </summary>
        public Network(int[] size, float[] weights)
        {
            m_Matrix = new Neuron[size.Length][];
            m_Weights = new Link[size.Length - 1];
            for (int i = 1; i < size.Length; i++)
            {
                m_Weights[i - 1] = new Link(size[i - 1], size[i]);
            }

            for (int i = 0; i < m_Matrix.Length; i++)
            {
                m_Matrix[i] = new Neuron[size[i]];
                for (int j = 0; j < m_Matrix[i].Length; j++)
                {
                    m_Matrix[i][j] = new Neuron();
                }
            }

            // k runs on across layers, so the flat array is consumed in one continuous pass.
            int k = 0;
            for (int i = 0; i < m_Weights.Length; i++)
            {
                for (int j = 0; j < m_Weights[i].RowSize; j++)
                {
                    for (int z = 0; z < m_Weights[i].ColumnSize; z++)
                    {
                        m_Weights[i].Set(j, z, weights[k++]);
                    }
                }
            }
        }


        /// <summary>
        /// Returns null if the input length differs from the first layer's size; otherwise returns
        /// a copy of the output layer, after overwriting every stored Power.
        /// </summary>
        public float[] Answer(float[] Input)
        {
            if (Input.Length != m_Matrix[0].Length)
            {
                return null;
            }

            for (int i = 0; i < Input.Length; i++)
            {
                m_Matrix[0][i].Power = Input[i];
            }

            for (int i = 1; i < m_Matrix.Length; i++)
            {
                for (int j = 0; j < m_Matrix[i].Length; j++)
                {
                    // S is the column count, so the weight from previous neuron k to neuron j sits
                    // at k*S+j.
                    int S = m_Weights[i - 1].Size;
                    m_Matrix[i][j].Power = 0;
                    for (int k = 0; k < m_Matrix[i - 1].Length; k++)
                    {
                        m_Matrix[i][j].Power += m_Matrix[i - 1][k].Power * m_Weights[i - 1].Weights[k * S + j];
                    }
                    // Sine keeps every non-input neuron's output within [-1, 1].
                    m_Matrix[i][j].Power = (float)Math.Sin(m_Matrix[i][j].Power);
                }
            }

            int numOfOutput = m_Matrix[m_Matrix.Length - 1].Length;
            float[] result = new float[numOfOutput];
            for (int i = 0; i < numOfOutput; i++)
            {
                result[i] = m_Matrix[m_Matrix.Length - 1][i].Power;
            }
            return result;
        }

        public void Learn(float[] CorrectAnswer, float[] Answer, float delta = 0)
        {
            // A learning rate of exactly 0 cannot be requested; it falls back to m_DeltaD (0.15).
            if (delta == 0)
                delta = m_DeltaD;

            float[][] deltaJArray = new float[m_Matrix.Length][];
            // The output error is a plain difference; for example, correct 1 and answer 0.6 give
            // 0.4.
            deltaJArray[m_Matrix.Length - 1] = new float[CorrectAnswer.Length];
            for (int i = 0; i < CorrectAnswer.Length; i++)
            {
                deltaJArray[m_Matrix.Length - 1][i] = CorrectAnswer[i] - Answer[i];
            }

            // Only hidden layers get errors here; deltaJArray[0] stays null and is never read,
            // because the update loop starts at layer 1.
            for (int i = m_Matrix.Length - 2; i >= 1; i--)
            {
                deltaJArray[i] = new float[m_Matrix[i].Length];
                for (int j = 0; j < m_Matrix[i].Length; j++)
                {
                    for (int k = 0; k < deltaJArray[i + 1].Length; k++)
                    {
                        // A hidden neuron's error is the sum of next-layer errors weighted by its
                        // outgoing weights, found in row j of Link i.
                        deltaJArray[i][j] += deltaJArray[i + 1][k] * m_Weights[i].Weights[j * m_Weights[i].Size + k];
                    }
                }
            }

            // i is the receiving layer, and Link i-1 feeds it from layer i-1.
            for (int i = 1; i < m_Weights.Length + 1; i++)
            {
                for (int j = 0; j < m_Weights[i - 1].RowSize; j++)
                {
                    for (int k = 0; k < m_Weights[i - 1].ColumnSize; k++)
                    {
                        // The cosine is taken of the receiving neuron's stored sine output.
                        float derivative = (float)Math.Cos(m_Matrix[i][k].Power);
                        // For example, error 0.4, source output 0.5, rate 0.15 and cosine 1 add
                        // 0.03 to the weight.
                        m_Weights[i - 1].Weights[j * m_Weights[i-1].Size + k] = m_Weights[i - 1].Weights[j * m_Weights[i-1].Size + k] + deltaJArray[i][k] * m_Matrix[i - 1][j].Power * delta * derivative;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the weights space-separated with a trailing space, in the order Load and the
        /// weights constructor read.
        /// </summary>
        public string Save()
        {
            string outString = string.Empty;
            for (int i = 0; i < m_Weights.Length; i++)
            {
                for (int j = 0; j < m_Weights[i].RowSize; j++)
                {
                    for (int z = 0; z < m_Weights[i].ColumnSize; z++)
                    {
                        // The float is formatted using the current culture, matching float.Parse
                        // in Load.
                        outString += m_Weights[i].Weights[j * m_Weights[i].Size + z] + " ";
                    }
                }
            }
            return outString;
        }

        public void Load(string str)
        {
            // The trailing space leaves an empty last entry, which is never read because k stops
            // at the weight count; layer sizes must match the saved network.
            string[] values = str.Split(' ');
            int k = 0;
            for (int i = 0; i < m_Weights.Length; i++)
            {
                for (int j = 0; j < m_Weights[i].RowSize; j++)
                {
                    for (int z = 0; z < m_Weights[i].ColumnSize; z++)
                    {
                        m_Weights[i].Weights[j * m_Weights[i].Size + z] = float.Parse(values[k++]);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a debug dump: one line of Powers per layer, then one line per Link row, with
        /// "next layer:" after each Link.
        /// </summary>
        public string Print()
        {
            string outString = "NeuronPower: \n";
            for (int i = 0; i < m_Matrix.Length; i++)
            {
                for (int j = 0; j < m_Matrix[i].Length; j++)
                {
                    outString += m_Matrix[i][j].Power + " ";
                }
                outString += "\n";
            }

            outString += "Weights: \n";
            for (int i = 0; i < m_Weights.Length; i++)
            {
                for (int j = 0; j < m_Weights[i].RowSize; j++)
                {
                    for (int z = 0; z < m_Weights[i].ColumnSize; z++)
                    {
                        outString += m_Weights[i].Weights[j * m_Weights[i].Size + z] + " ";
                    }
                    outString += "\n";
                }
                outString += "next layer:\n";
            }

            return outString;
        }

    }

    public class Neuron
    {
        /// <summary>
        /// Holds the input value for layer 0, and the sine output for later layers once Answer has
        /// run.
        /// </summary>
        public float Power = 0;
        public Neuron()
        {

        }
    }
    /// <summary>
    /// Row-major weight matrix; Size equals ColumnSize and serves as the row stride.
    /// </summary>
    public class Link
    {
        public float[] Weights;

        public int RowSize;
        public int ColumnSize;
        public int Size;

        public Link(int row, int column)
        {
            RowSize = row;
            ColumnSize = column;
            Size = ColumnSize;
            Weights = new float[RowSize * ColumnSize];
        }

        /// <summary>
        /// Only the array's own bounds are checked, so a column past ColumnSize silently reads the
        /// next row.
        /// </summary>
        public float Get(int i, int j)
        {
            return Weights[i * Size + j];
        }

        public void Set(int i, int j, float value)
        {
            Weights[i * Size + j] = value;
        }
    }
}

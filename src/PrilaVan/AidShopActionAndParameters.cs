/*
 * Bundles a callback that takes an int with one stored int value, both kept as public writable
 * fields.
 */
using System;
using UnityEngine;

namespace PrilaVan
{
    public class AidShopActionAndParameters
    {
        public Action<int> Action;
        public int Parameter1;

        public AidShopActionAndParameters(Action<int> act, int par1)
        {
            this.Action = act;
            this.Parameter1 = par1;
        }

    }




}

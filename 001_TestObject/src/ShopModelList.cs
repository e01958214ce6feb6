/*
 * Asks every shop in the loaded list to generate its wares, one shop at a time in list order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ShopModelList : WithDictionary<ShopModel>
{
    public void GenerateWares()
    {
        this.List.ForEach(delegate (ShopModel shop)
        {
            shop.GenerateWares();
        });
    }
}

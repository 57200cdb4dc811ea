/*
 * Compares SystemInfo entries by Product alone: Equals uses Object.Equals, so two null products
 * match, while GetHashCode calls Product.GetHashCode directly.
 */
using System;
using System.Collections.Generic;
using FenbeNor.ObjectFactory;
namespace FenbeNor.Controller
{
    public class SystemInfoDataComparer : IEqualityComparer<SystemInfo>
    {
        public bool Equals(SystemInfo A, SystemInfo B)
        {
            return Object.Equals(A.Product, B.Product);
        }

        public int GetHashCode(SystemInfo A)
        {
            return A.Product.GetHashCode();
        }
    }

    
}

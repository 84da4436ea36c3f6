/*
 * Declares a help view model exposing a single settable Uri.
 */
using System;

namespace UserInterfaces.Abstractions
{
    public interface IHelpViewModel
    {
        Uri Uri { get; set; }
    }
}

/*
 * An empty support-library fragment for player details; it has no view, fields or behaviour beyond
 * its parameterless constructor.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using FMMObjects;
using iscoutfmm2016;

namespace iscoutfmm2016.dalleno.Fragments
{
  public class MainPlayerInfoFragment : Android.Support.V4.App.Fragment
  {

    public MainPlayerInfoFragment() { }
  }
}

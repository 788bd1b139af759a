/*
 * Handles the Novena page's banner-ad loaded event by writing a debug trace, then making the
 * AdmobBanner control visible.
 */
using System;
using System.Linq;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System.Threading.Tasks;

namespace ELDEVO.Views;

public partial class Novena : ContentPage
{
	private AdMobTemplate adMobTemplate;


    private void BannerAd_OnAdLoaded(object sender, EventArgs e)
    {
        System.Diagnostics.Debug.WriteLine("********ANUNCIO CARGO EN SANTORO ");
        AdmobBanner.IsVisible = true;
    }
}

using System;
using System.Linq;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System.Threading.Tasks;

namespace ELDEVO.Views;

public partial class Novena : ContentPage
{
	private AdMobTemplate adMobTemplate;


    public Novena()
	{
		System.Diagnostics.Debug.WriteLine("********ENTRE A NOVENA CONSTRUCTOR ");

		InitializeComponent();
        adMobTemplate = new AdMobTemplate();
        // The unit id has to be set before LoadAd, because the request uses it.
        AdmobBanner.AdUnitId = adMobTemplate.BannerId;
        AdmobBanner.LoadAd(new Plugin.AdMob.AdRequest());

        // This replaces the NovenaPageVM declared in the XAML, so the handlers cast and use this
        // instance, not vm2.
        this.BindingContext = new ViewModels.NovenaPageVM();
    }

    private void BannerAd_OnAdLoaded(object sender, EventArgs e)
    {
        System.Diagnostics.Debug.WriteLine("********ANUNCIO CARGO EN SANTORO ");
        // The banner becomes visible only once an ad has loaded, so a failed load leaves its row
        // empty.
        AdmobBanner.IsVisible = true;
    }



    async void ButtonPlayClicked(object sender, EventArgs e)
    {

        // The indicator only animates when it has no items, which happens when the carousel source
        // is empty.
        if (indicatorView.Count == 0)
        {


            await indicatorView.AnimateTo(Colors.Black);


        }

        var vm = (ViewModels.NovenaPageVM)BindingContext;


        // The cast truncates Position to the card index passed to ReproducirAudio.
        await vm.ReproducirAudio((int)Carrusel.Position);
    }
    async void ButtonStopClicked(object sender, EventArgs e)
    {

        var vm = (ViewModels.NovenaPageVM)BindingContext;
        vm.MediaElement = new CommunityToolkit.Maui.Views.MediaElement();
        await vm.MediaElement.SeekTo(TimeSpan.FromMilliseconds(1000));
        vm.MediaElement.Pause();
        vm.MediaElement.Play();
    }




    /// <summary>
    /// When next is pressed, the carousel moves first, then Final and the Cuadro flags are updated.
    /// </summary>
    public void ButtonNextClicked(object sender, EventArgs e)
    {

        var vm = (ViewModels.NovenaPageVM)BindingContext;

        var postion = (int)Carrusel.Position;

        // Forward moves stop at position 10. A press on 10 or beyond does not move the carousel
        // and only sets Final.
        if (postion >= 0 && postion < 10)
        {
            Carrusel.Position += 1;


        }

        System.Diagnostics.Debug.WriteLine("********POSITION ********" + postion);
        System.Diagnostics.Debug.WriteLine("********COUNT ********" + Carrusel.ItemsSource?.Cast<object>().Count());

        // Final is set only when next is pressed while already at position 10 or later, so
        // reaching 10 takes one more press.
        if (postion >= 10)
        {
            vm.Final = true;



        }

        // All nine flags are cleared first, so at most one is true afterwards. At position 9 or
        // beyond, none stays true.
        vm.Cuadro1 = false;
        vm.Cuadro2 = false;
        vm.Cuadro3 = false;
        vm.Cuadro4 = false;
        vm.Cuadro5 = false;
        vm.Cuadro6 = false;
        vm.Cuadro7 = false;
        vm.Cuadro8 = false;
        vm.Cuadro9 = false;

        


        if (postion == 0)
        {
            vm.Cuadro1 = true;
            vm.Cuadro2 = false;
            vm.Cuadro3 = false;
            vm.Cuadro4 = false;
            vm.Cuadro5 = false;
            vm.Cuadro6 = false;
            vm.Cuadro7 = false;
            vm.Cuadro8 = false;
            vm.Cuadro9 = false;
        }

        if (postion == 1)
        {
            vm.Cuadro1 = false;
            vm.Cuadro2 = true;
            vm.Cuadro3 = false;
            vm.Cuadro4 = false;
            vm.Cuadro5 = false;
            vm.Cuadro6 = false;
            vm.Cuadro7 = false;
            vm.Cuadro8 = false;
            vm.Cuadro9 = false;
        }

        if (postion == 2)
        {
            vm.Cuadro1 = false;
            vm.Cuadro2 = false;
            vm.Cuadro3 = true;
            vm.Cuadro4 = false;
            vm.Cuadro5 = false;
            vm.Cuadro6 = false;
            vm.Cuadro7 = false;
            vm.Cuadro8 = false;
            vm.Cuadro9 = false;
        }

        if (postion == 3)
        {
            vm.Cuadro1 = false;
            vm.Cuadro2 = false;
            vm.Cuadro3 = false;
            vm.Cuadro4 = true;
            vm.Cuadro5 = false;
            vm.Cuadro6 = false;
            vm.Cuadro7 = false;
            vm.Cuadro8 = false;
            vm.Cuadro9 = false;
        }

        if (postion == 4)
        {
            vm.Cuadro1 = false;
            vm.Cuadro2 = false;
            vm.Cuadro3 = false;
            vm.Cuadro4 = false;
            vm.Cuadro5 = true;
            vm.Cuadro6 = false;
            vm.Cuadro7 = false;
            vm.Cuadro8 = false;
            vm.Cuadro9 = false;
        }


        if (postion == 5)
        {
            vm.Cuadro1 = false;
            vm.Cuadro2 = false;
            vm.Cuadro3 = false;
            vm.Cuadro4 = false;
            vm.Cuadro5 = false;
            vm.Cuadro6 = true;
            vm.Cuadro7 = false;
            vm.Cuadro8 = false;
            vm.Cuadro9 = false;
        }

        if (postion == 6)
        {
            vm.Cuadro1 = false;
            vm.Cuadro2 = false;
            vm.Cuadro3 = false;
            vm.Cuadro4 = false;
            vm.Cuadro5 = false;
            vm.Cuadro6 = false;
            vm.Cuadro7 = true;
            vm.Cuadro8 = false;
            vm.Cuadro9 = false;
        }

        if (postion == 7)
        {
            vm.Cuadro1 = false;
            vm.Cuadro2 = false;
            vm.Cuadro3 = false;
            vm.Cuadro4 = false;
            vm.Cuadro5 = false;
            vm.Cuadro6 = false;
            vm.Cuadro7 = false;
            vm.Cuadro8 = true;
            vm.Cuadro9 = false;
        }

        if (postion == 8)
        {
            vm.Cuadro1 = false;
            vm.Cuadro2 = false;
            vm.Cuadro3 = false;
            vm.Cuadro4 = false;
            vm.Cuadro5 = false;
            vm.Cuadro6 = false;
            vm.Cuadro7 = false;
            vm.Cuadro8 = false;
            vm.Cuadro9 = true;
        }

        if (postion >=9)
        {
            vm.Cuadro1 = false;
            vm.Cuadro2 = false;
            vm.Cuadro3 = false;
            vm.Cuadro4 = false;
            vm.Cuadro5 = false;
            vm.Cuadro6 = false;
            vm.Cuadro7 = false;
            vm.Cuadro8 = false;
            vm.Cuadro9 = false;
        }






    }



    public async void ButtonPreviousClicked(object sender, EventArgs e)
    {


       
            var postion = (int)Carrusel.Position;
        

        // From position 10 or later, previous jumps straight back to the first card instead of
        // stepping back one. At 0 it stays put.
        if (postion >= 10)
        {
            Carrusel.Position = 0;
        }

        if (postion > 0 && postion <= 9)
        {
            Carrusel.Position -= 1;
        }

     




        var vm = (ViewModels.NovenaPageVM)BindingContext;

        // Any backward move clears Final, including the jump from the last card back to the first.
        vm.Final = false;


     
        


            vm.Cuadro1 = false;
        vm.Cuadro2 = false;
        vm.Cuadro3 = false;
        vm.Cuadro4 = false;
        vm.Cuadro5 = false;
        vm.Cuadro6 = false;
        vm.Cuadro7 = false;
        vm.Cuadro8 = false;
        vm.Cuadro9 = false;

        // Like the next handler, this uses the position read before the move. Going back from 3 to
        // 2 turns on Cuadro4.
        if (postion == 0)
        {
            vm.Cuadro1 = true;
           

        }

        if (postion == 1)
        {


            vm.Cuadro2 = true;
        }

        if (postion == 2)
        {
         
            vm.Cuadro3 = true;
        }

        if (postion == 3)
        {
          
            vm.Cuadro4 = true;
        }

        if (postion == 4)
        {
       
            vm.Cuadro5 = true;
        }


        if (postion == 5)
        {
          
            vm.Cuadro6 = true;
        }

        if (postion == 6)
        {
    
            vm.Cuadro7 = true;
        }

        if (postion == 7)
        {
          
            vm.Cuadro8 = true;
        }

        if (postion == 8)
        {
         
            vm.Cuadro9 = true;
        }

        

        
            if (indicatorView.Count == 0)
            {
                await indicatorView.AnimateTo(Colors.Black);


            }

            // This reads Carrusel.Position again, so the audio that plays belongs to the card
            // shown after the move, not the stored postion.
            await vm.ReproducirAudio((int)Carrusel.Position);
            

            
        





        
    }



    /// <summary>
    /// This loop never ends, so awaiting it never completes. Each cycle fades to one colour and
    /// back over 10 seconds in total.
    /// </summary>
    public async Task IndicatorView()
    {
        while (true)
        {
            await indicatorView.AnimateTo(Color.FromArgb("#551A8B"), length: 5000, easing: Easing.CubicInOut);
            await indicatorView.AnimateTo(Color.FromArgb("#ADD8E6"), length: 5000, easing: Easing.CubicInOut);
        }
    }





}

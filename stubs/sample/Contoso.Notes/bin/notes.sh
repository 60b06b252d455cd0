#!/bin/sh
echo "Contoso Notes started"

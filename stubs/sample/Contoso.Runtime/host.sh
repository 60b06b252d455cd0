#!/bin/sh
echo "Contoso Runtime started"
